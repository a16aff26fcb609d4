-- Procedures of auctions and auction schedules (one function a procedure).
-- Storage status: 2 Received, 4 On Auction, 5 Sold. Dates go out as MM/DD/YYYY text.

-- The lots of a comma list such as '1,2'; NULL (all lots) when the list is empty.
CREATE OR REPLACE FUNCTION dbo.auction_lots(ids text)
RETURNS int[]
LANGUAGE sql IMMUTABLE AS $$
    SELECT string_to_array(replace(nullif(trim($1), ''), ' ', ''), ',')::int[]
$$;

-- The open auctions, by date.
CREATE OR REPLACE FUNCTION dbo.fi_auctiondates()
RETURNS TABLE ("AuctionId" int, "AuctionDate" text)
LANGUAGE sql STABLE AS $$
    SELECT a.auction_id, to_char(a.auction_date, 'MM/DD/YYYY')
      FROM dbo.auction a
     WHERE NOT a.is_closed
     ORDER BY a.auction_date, a.auction_id
$$;

-- The vehicle conditions.
CREATE OR REPLACE FUNCTION dbo.getcondition()
RETURNS TABLE ("Id" int, "Name" text)
LANGUAGE sql STABLE AS $$
    SELECT c.condition_id, c.name FROM dbo.vehicle_condition c ORDER BY c.condition_id
$$;

-- The reasons for taking a sale back.
CREATE OR REPLACE FUNCTION dbo.select_revertreason_list()
RETURNS TABLE ("Reason_Id" int, "Reason_Desc" text)
LANGUAGE sql STABLE AS $$
    SELECT r.reason_id, r.reason_desc FROM dbo.revert_reason r ORDER BY r.reason_id
$$;

-- The open auctions after the given date (all open ones without a date): where a tow can go next.
CREATE OR REPLACE FUNCTION dbo.getrevertauctiondates(auctiondate text DEFAULT NULL)
RETURNS TABLE ("Auction_Date" text, "Auction_Id" int, "Is_Closed" bool, "Auction_Date1" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT to_char(a.auction_date, 'MM/DD/YYYY'), a.auction_id, a.is_closed, a.auction_date
      FROM dbo.auction a
     WHERE NOT a.is_closed
       AND (nullif(trim($1), '') IS NULL OR a.auction_date > nullif(trim($1), '')::timestamp)
     ORDER BY a.auction_date, a.auction_id
$$;

-- Puts a tow on an auction: the auction of AuctionId, or without one the open auction of AuctionDate
-- (made when there is none). The tow's row there is saved anew and the tow is On Auction.
CREATE OR REPLACE FUNCTION dbo.fi_saveauctionschedule(auctionid int DEFAULT NULL, towingid int DEFAULT NULL,
    auctiondate text DEFAULT NULL, salenum text DEFAULT NULL, userid int DEFAULT NULL, conditionid int DEFAULT NULL)
RETURNS void
LANGUAGE plpgsql AS $$
DECLARE
    v_auction int := nullif(auctionid, 0);
    v_date date;
BEGIN
    IF v_auction IS NULL THEN
        IF nullif(trim(auctiondate), '') IS NULL THEN
            RAISE EXCEPTION 'An auction or an auction date is required';
        END IF;
        v_date := trim(auctiondate)::date;
        SELECT a.auction_id INTO v_auction FROM dbo.auction a
         WHERE a.auction_date::date = v_date AND NOT a.is_closed ORDER BY a.auction_id LIMIT 1;
        IF v_auction IS NULL THEN
            INSERT INTO dbo.auction (auction_date, created_by) VALUES (v_date, userid)
            RETURNING auction_id INTO v_auction;
        END IF;
    ELSIF NOT EXISTS (SELECT 1 FROM dbo.auction a WHERE a.auction_id = v_auction AND NOT a.is_closed) THEN
        RAISE EXCEPTION 'Auction % is not open', v_auction;
    END IF;
    IF NOT EXISTS (SELECT 1 FROM dbo.towing t WHERE t.towing_id = towingid) THEN
        RAISE EXCEPTION 'Tow % not found', towingid;
    END IF;
    INSERT INTO dbo.auction_detail AS d (auction_id, towing_id, sale_num, condition_id, created_by)
    VALUES (v_auction, towingid, salenum, nullif(conditionid, 0), userid)
    ON CONFLICT (auction_id, towing_id) DO UPDATE
       SET sale_num = excluded.sale_num, condition_id = excluded.condition_id, modified_by = excluded.created_by,
           modified_date = now();
    UPDATE dbo.towing t SET storage_status_id = 4 WHERE t.towing_id = towingid;
END
$$;

-- The tows of an auction in the given lots (all lots when none are given).
CREATE OR REPLACE FUNCTION dbo.fi_auction_schedule(auctionid int DEFAULT NULL, storageids text DEFAULT NULL)
RETURNS TABLE ("TowingId" int, "SaleNum" text, "TCN" text, "Vin" text, "Tag" text, "State" text, "Year" text,
               "Make" text, "Model" text, "SpaceName" text, "ConditionId" int)
LANGUAGE sql STABLE AS $$
    SELECT t.towing_id, d.sale_num, t.tcn, t.vin, t.tag, t.lic_state, t.year_of_make::text, mk.description,
           md.description, sp.space_name, coalesce(d.condition_id, 0)
      FROM dbo.auction_detail d
      JOIN dbo.towing t ON t.towing_id = d.towing_id
      LEFT JOIN dbo.make mk ON mk.make_id = t.make_id
      LEFT JOIN dbo.model md ON md.model_id = t.model_id
      LEFT JOIN dbo.row_space sp ON sp.space_id = t.space_id
     WHERE d.auction_id = $1
       AND (dbo.auction_lots($2) IS NULL OR t.storage_id = ANY (dbo.auction_lots($2)))
     ORDER BY d.sale_num, t.towing_id
$$;

-- The vehicles of an auction in the given lots, with their sale's bidder and bid and advertisement date.
CREATE OR REPLACE FUNCTION dbo.mobselectauctiondetails(schedule_id int DEFAULT NULL, storageid text DEFAULT NULL)
RETURNS TABLE ("VEHICLE_VINNUM" text, "TOWING_ID" int, "SCHEDULE_ID" int, "BUYER_ID" int, "BIDDER_ID" int,
               "BID_AMOUNT" numeric, "PERCENTAGE_FEE" numeric, "FEE_DISCOUNT" numeric, "CREATED_BY" int,
               "MODIFIED_BY" int, "AUCTION_DATE" timestamp, "TCN" text, "SALE_NUM" text, "YEAR_OF_MAKE" text,
               "MAKE_DESC" text, "MOD_DESC" text, "BIDDER_NAME" text, "TITLE_TO" text, "ALTTITLE" text,
               "RT_PHONE_NO" text, "ZIP" text, "RT_ADDRESS" text, "RT_CITY" text, "RT_STATE_ID" int,
               "AUCTION_DETAILS_ID" int, "BIDDER_NUM" text, "STORAGE_STATUS_ID" int, "IsEAuction" bool,
               "ConditionName" text, "conditionId" int, "Bidder_Address" text, "advertisement_date" text)
LANGUAGE sql STABLE AS $$
    SELECT t.vin, t.towing_id, d.auction_id, d.bidder_id, d.bidder_id, d.bid_amount, NULL::numeric, NULL::numeric,
           d.created_by, d.modified_by, a.auction_date, t.tcn, d.sale_num, t.year_of_make::text, mk.description,
           md.description, nullif(concat_ws(' ', b.first_name, b.last_name), ''), NULL::text, NULL::text,
           b.phone_number, b.zip, b.address, b.city, coalesce(st.state_id, 0), d.auction_detail_id,
           b.bidder_id::text, t.storage_status_id, NULL::bool, c.name, coalesce(d.condition_id, 0),
           nullif(concat_ws(', ', b.address, b.address1, b.city, b.state, b.zip), ''),
           to_char(d.advertisement_date, 'MM/DD/YYYY')
      FROM dbo.auction_detail d
      JOIN dbo.auction a ON a.auction_id = d.auction_id
      JOIN dbo.towing t ON t.towing_id = d.towing_id
      LEFT JOIN dbo.make mk ON mk.make_id = t.make_id
      LEFT JOIN dbo.model md ON md.model_id = t.model_id
      LEFT JOIN dbo.vehicle_condition c ON c.condition_id = d.condition_id
      LEFT JOIN dbo.bidder b ON b.bidder_id = d.bidder_id
      LEFT JOIN dbo.state st ON st.state_code = upper(b.state)
     WHERE d.auction_id = $1
       AND (dbo.auction_lots($2) IS NULL OR t.storage_id = ANY (dbo.auction_lots($2)))
     ORDER BY d.sale_num, t.towing_id
$$;

-- A tow's latest auction row, with its sale: at most one row.
CREATE OR REPLACE FUNCTION dbo.mob_select_towing_auction_details(towingid int DEFAULT NULL)
RETURNS TABLE ("Bidder_Id" int, "Towing_Id" int, "Id" int, "Schedule_Id" int, "Bid_Amount" numeric,
               "Sale_Price" numeric, "Percentage_Fee" numeric, "Sale_Num" text, "Bidder_Name" text, "TCN" text,
               "Auction_Date" text, "RT_DL_No" text, "RT_State_Id" int, "Storage_Status" int, "State_Code" text,
               "IsSalvage" bool)
LANGUAGE sql STABLE AS $$
    SELECT d.bidder_id, d.towing_id, d.auction_detail_id, d.auction_id, d.bid_amount, d.sale_price, NULL::numeric,
           d.sale_num, nullif(concat_ws(' ', b.first_name, b.last_name), ''), t.tcn,
           to_char(a.auction_date, 'MM/DD/YYYY'), b.driver_license, st.state_id, t.storage_status_id,
           coalesce(st.state_code, b.state), coalesce(c.is_salvage, false)
      FROM dbo.auction_detail d
      JOIN dbo.auction a ON a.auction_id = d.auction_id
      JOIN dbo.towing t ON t.towing_id = d.towing_id
      LEFT JOIN dbo.vehicle_condition c ON c.condition_id = d.condition_id
      LEFT JOIN dbo.bidder b ON b.bidder_id = d.bidder_id
      LEFT JOIN dbo.state st ON st.state_code = upper(b.state)
     WHERE d.towing_id = $1
     ORDER BY a.auction_date DESC, d.auction_detail_id DESC
     LIMIT 1
$$;

-- Sets the advertisement date of an auction's vehicles in the given lots, or of one tow.
CREATE OR REPLACE FUNCTION dbo.saveauctionadvdate(scheduleid int DEFAULT NULL, advdate text DEFAULT NULL,
    storageid text DEFAULT NULL, towingid int DEFAULT NULL, OUT errorline int, OUT errormessage text)
LANGUAGE plpgsql AS $$
DECLARE
    v_date date;
    v_lots int[];
    v_count int;
BEGIN
    IF NOT EXISTS (SELECT 1 FROM dbo.auction a WHERE a.auction_id = scheduleid) THEN
        errorline := 0; errormessage := 'Auction not found'; RETURN;
    END IF;
    BEGIN
        v_date := nullif(trim(advdate), '')::date;
    EXCEPTION WHEN others THEN
        v_date := NULL;
    END;
    IF v_date IS NULL THEN
        errorline := 0; errormessage := 'Invalid advertisement date'; RETURN;
    END IF;
    BEGIN
        v_lots := dbo.auction_lots(storageid);
    EXCEPTION WHEN others THEN
        errorline := 0; errormessage := 'Invalid storage lot'; RETURN;
    END;
    UPDATE dbo.auction_detail d
       SET advertisement_date = v_date, modified_date = now()
      FROM dbo.towing t
     WHERE t.towing_id = d.towing_id AND d.auction_id = scheduleid
       AND (coalesce(towingid, 0) = 0 OR d.towing_id = towingid)
       AND (v_lots IS NULL OR t.storage_id = ANY (v_lots));
    GET DIAGNOSTICS v_count = ROW_COUNT;
    IF v_count = 0 THEN
        errorline := 0; errormessage := 'No vehicle of this auction found'; RETURN;
    END IF;
    errorline := 1; errormessage := 'Success';
END
$$;

-- The bidders with this driver licence (and licence state when given). The other ids are not kept.
CREATE OR REPLACE FUNCTION dbo.check_bidder_exists(driver_license text DEFAULT NULL, dl_state text DEFAULT NULL,
    passport_num text DEFAULT NULL, country text DEFAULT NULL, other_id text DEFAULT NULL, agency text DEFAULT NULL)
RETURNS TABLE ("Bidder_ID" int, "First_Name" text, "Last_Name" text, "Middle_Name" text, "City" text, "State" text,
               "Zip" text, "Driver_License" text, "Phone_Number" text, "Address" text, "Address1" text,
               "EmailAddress" text, "DL_State" text, "Eligible_Discount" text, "Discount_Percentage" text,
               "UserName" text, "Password" text, "Created_By" int, "Created_Date" text, "Modified_By" int,
               "Modified_Date" text, "Passport_Num" text, "Country" text, "Other_Id" text, "Agency" text,
               "Mobile_Phone_Num" text, "Delete_Flag" text, "Is_Blocked" text, "AIMS_Bidder_Id" text,
               "Email_Address" text, "Bidder_No" int)
LANGUAGE sql STABLE AS $$
    SELECT b.bidder_id, b.first_name, b.last_name, b.middle_name, b.city, b.state, b.zip, b.driver_license,
           b.phone_number, b.address, b.address1, b.email_address, b.state, NULL::text, NULL::text, NULL::text,
           NULL::text, b.created_by, to_char(b.created_date, 'MM/DD/YYYY HH24:MI'), b.modified_by,
           to_char(b.modified_date, 'MM/DD/YYYY HH24:MI'), NULL::text, NULL::text, NULL::text, NULL::text, NULL::text,
           '0', CASE WHEN b.is_blocked THEN '1' ELSE '0' END, NULL::text, b.email_address, b.bidder_id
      FROM dbo.bidder b
     WHERE upper(trim(b.driver_license)) = upper(trim($1))
       AND (nullif(trim($2), '') IS NULL OR upper(b.state) = upper(trim($2)))
     ORDER BY b.bidder_id
$$;

-- Saves the bidder (a new one when Bidder_Id is empty) and its winning bid on the tow's row of an open
-- auction; the tow is then Sold.
CREATE OR REPLACE FUNCTION dbo.saveauctionbidder(schedule_id int DEFAULT NULL, towing_id int DEFAULT NULL,
    first_name text DEFAULT NULL, last_name text DEFAULT NULL, middle_name text DEFAULT NULL, city text DEFAULT NULL,
    state text DEFAULT NULL, zip text DEFAULT NULL, driver_license text DEFAULT NULL, phone_number text DEFAULT NULL,
    address text DEFAULT NULL, address1 text DEFAULT NULL, emailaddress text DEFAULT NULL,
    created_by int DEFAULT NULL, bid_amount numeric DEFAULT NULL, bidder_id int DEFAULT NULL,
    OUT errorline int, OUT errormessage text)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE
    v_closed bool;
    v_detail int;
    v_bidder int := nullif(bidder_id, 0);
    v_blocked bool;
BEGIN
    errorline := 0;
    SELECT a.is_closed INTO v_closed FROM dbo.auction a WHERE a.auction_id = schedule_id;
    IF v_closed IS NULL THEN
        errormessage := 'Auction not found'; RETURN;
    ELSIF v_closed THEN
        errormessage := 'Auction is closed'; RETURN;
    END IF;
    SELECT d.auction_detail_id INTO v_detail FROM dbo.auction_detail d
     WHERE d.auction_id = schedule_id AND d.towing_id = towing_id;
    IF v_detail IS NULL THEN
        errormessage := 'Vehicle is not on this auction'; RETURN;
    END IF;
    IF coalesce(bid_amount, 0) <= 0 THEN
        errormessage := 'Bid amount is required'; RETURN;
    END IF;
    IF v_bidder IS NULL THEN
        INSERT INTO dbo.bidder AS b (first_name, last_name, middle_name, city, state, zip, driver_license,
               phone_number, address, address1, email_address, created_by)
        VALUES (first_name, last_name, middle_name, city, state, zip, driver_license, phone_number, address,
                address1, emailaddress, created_by)
        RETURNING b.bidder_id INTO v_bidder;
    ELSE
        SELECT b.is_blocked INTO v_blocked FROM dbo.bidder b WHERE b.bidder_id = v_bidder;
        IF v_blocked IS NULL THEN
            errormessage := 'Bidder not found'; RETURN;
        ELSIF v_blocked THEN
            errormessage := 'Bidder is blocked'; RETURN;
        END IF;
        UPDATE dbo.bidder b
           SET first_name = first_name, last_name = last_name, middle_name = middle_name, city = city,
               state = state, zip = zip, driver_license = driver_license, phone_number = phone_number,
               address = address, address1 = address1, email_address = emailaddress, modified_by = created_by,
               modified_date = now()
         WHERE b.bidder_id = v_bidder;
    END IF;
    UPDATE dbo.auction_detail d
       SET bidder_id = v_bidder, bid_amount = bid_amount, modified_by = created_by, modified_date = now()
     WHERE d.auction_detail_id = v_detail;
    UPDATE dbo.towing t SET storage_status_id = 5 WHERE t.towing_id = towing_id;
    errorline := 1; errormessage := 'Success';
END
$$;

-- Closes an auction: its sold tows get their sale price, the unsold ones go back to Received.
CREATE OR REPLACE FUNCTION dbo.spcloseauctionnew(auction_id int DEFAULT NULL, OUT error_line int,
    OUT error_message text)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE
    v_closed bool;
BEGIN
    error_line := 0;
    SELECT a.is_closed INTO v_closed FROM dbo.auction a WHERE a.auction_id = auction_id;
    IF v_closed IS NULL THEN
        error_message := 'Auction not found'; RETURN;
    ELSIF v_closed THEN
        error_message := 'Auction is already closed'; RETURN;
    END IF;
    UPDATE dbo.auction a SET is_closed = true, closed_date = now() WHERE a.auction_id = auction_id;
    UPDATE dbo.auction_detail d SET sale_price = d.bid_amount, modified_date = now()
     WHERE d.auction_id = auction_id AND d.bidder_id IS NOT NULL;
    UPDATE dbo.towing t SET storage_status_id = 2
      FROM dbo.auction_detail d
     WHERE d.towing_id = t.towing_id AND d.auction_id = auction_id AND d.bidder_id IS NULL
       AND t.storage_status_id = 4;
    error_line := 1; error_message := 'Success';
END
$$;

-- Takes back the sale of a tow on an auction: logs it (AId is the log row), clears the bidder and bid, and
-- puts the tow on the next auction when one is given. AId 0 when the tow was not sold there or the next
-- auction is not open or already holds the tow.
CREATE OR REPLACE FUNCTION dbo.revert_auction(towing_id int DEFAULT NULL, schedule_id int DEFAULT NULL,
    reason_id int DEFAULT NULL, created_by int DEFAULT NULL, reason text DEFAULT NULL, bidder_id int DEFAULT NULL,
    nextschedule_id int DEFAULT NULL, OUT aid int)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE
    r dbo.auction_detail;
    v_next int := nullif(nextschedule_id, 0);
BEGIN
    aid := 0;
    SELECT * INTO r FROM dbo.auction_detail d
     WHERE d.auction_id = schedule_id AND d.towing_id = towing_id AND d.bidder_id IS NOT NULL;
    IF r.auction_detail_id IS NULL THEN
        RETURN;
    END IF;
    IF v_next IS NOT NULL AND (NOT EXISTS (SELECT 1 FROM dbo.auction a WHERE a.auction_id = v_next AND NOT a.is_closed)
        OR EXISTS (SELECT 1 FROM dbo.auction_detail d WHERE d.auction_id = v_next AND d.towing_id = towing_id)) THEN
        RETURN;
    END IF;
    INSERT INTO dbo.auction_revert AS v (towing_id, auction_id, next_auction_id, bidder_id, bid_amount, reason_id,
           reason, created_by)
    VALUES (towing_id, schedule_id, v_next, coalesce(nullif(bidder_id, 0), r.bidder_id), r.bid_amount,
            nullif(reason_id, 0), reason, created_by)
    RETURNING v.revert_id INTO aid;
    UPDATE dbo.auction_detail d
       SET auction_id = coalesce(v_next, d.auction_id), bidder_id = NULL, bid_amount = NULL, sale_price = NULL,
           modified_by = created_by, modified_date = now()
     WHERE d.auction_detail_id = r.auction_detail_id;
    UPDATE dbo.towing t
       SET storage_status_id = CASE WHEN a.is_closed THEN 2 ELSE 4 END
      FROM dbo.auction a
     WHERE t.towing_id = towing_id AND a.auction_id = coalesce(v_next, schedule_id);
END
$$;

-- Moves an unsold tow from one auction to another open one.
CREATE OR REPLACE FUNCTION dbo.move_vehicle(towing_id int DEFAULT NULL, schedule_id int DEFAULT NULL,
    created_by int DEFAULT NULL, nextschedule_id int DEFAULT NULL, OUT errorline int, OUT errormessage text)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE
    r dbo.auction_detail;
BEGIN
    errorline := 0;
    SELECT * INTO r FROM dbo.auction_detail d WHERE d.auction_id = schedule_id AND d.towing_id = towing_id;
    IF r.auction_detail_id IS NULL THEN
        errormessage := 'Vehicle is not on this auction'; RETURN;
    ELSIF r.bidder_id IS NOT NULL THEN
        errormessage := 'Vehicle is sold: revert the sale first'; RETURN;
    ELSIF NOT EXISTS (SELECT 1 FROM dbo.auction a WHERE a.auction_id = nextschedule_id AND NOT a.is_closed) THEN
        errormessage := 'Next auction is not open'; RETURN;
    ELSIF EXISTS (SELECT 1 FROM dbo.auction_detail d WHERE d.auction_id = nextschedule_id AND d.towing_id = towing_id) THEN
        errormessage := 'Vehicle is already on the next auction'; RETURN;
    END IF;
    UPDATE dbo.auction_detail d
       SET auction_id = nextschedule_id, modified_by = created_by, modified_date = now()
     WHERE d.auction_detail_id = r.auction_detail_id;
    UPDATE dbo.towing t SET storage_status_id = 4 WHERE t.towing_id = towing_id;
    errorline := 1; errormessage := 'Success';
END
$$;
