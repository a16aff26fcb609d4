-- Procedures of releases, payments and fees (one function a procedure).

-- A tow's data as the status push after a release reads it (Storage_Status_Id, ReleasedDate).
CREATE OR REPLACE FUNCTION dbo.mobgetvehicledetail(towingid int)
RETURNS TABLE ("Towing_Id" int, "LicensePlate" text, "StorageStatus" text, "LicenseState" text, "VIN" text,
               "Year" text, "MakeDescription" text, "ModelDescription" text, "StyleDescription" text,
               "VehicleTypeDescription" text, "StorageLotName" text, "TowCompanyName" text,
               "ReceivedDate" timestamp, "Tow_Date" text, "Storage_Status_Id" int, "ReleasedDate" text)
LANGUAGE sql STABLE AS $$
    SELECT t.towing_id, t.tag, s.description, t.lic_state, t.vin, t.year_of_make::text, mk.description,
           md.description, NULL::text, NULL::text, l.location_name, w.wrecker_name, t.received_date,
           to_char(t.tow_date, 'MM/DD/YYYY HH24:MI'), t.storage_status_id,
           to_char(t.released_date, 'MM/DD/YYYY HH24:MI')
      FROM dbo.towing t
      LEFT JOIN dbo.storage_status s ON s.status_id = t.storage_status_id
      LEFT JOIN dbo.make mk ON mk.make_id = t.make_id
      LEFT JOIN dbo.model md ON md.model_id = t.model_id
      LEFT JOIN dbo.storage_lot l ON l.storage_id = t.storage_id
      LEFT JOIN dbo.wrecker w ON w.wrecker_id = t.wrecker_id
     WHERE t.towing_id = $1
$$;

-- The payment rows of a release, as the client's TowPaymentType table sends them (by position).
DO $$ BEGIN
    CREATE TYPE dbo.towpaymenttype AS (towingid int, paymentid int, paymenttypeid int, amount numeric,
                                       createdby int, payeetypeid int, payeeid int, otherpayee text);
EXCEPTION WHEN duplicate_object THEN NULL;
END $$;

-- Saves the release of a tow with its payments: the release row (a new one gets the next receipt
-- number), payments with PaymentId 0 added and others updated; the tow becomes Released and its
-- space is freed.
CREATE OR REPLACE FUNCTION dbo.savereleasepayment(towingid int, releasedby text DEFAULT NULL,
    releaseddate text DEFAULT NULL, releasetime text DEFAULT NULL, releasedto text DEFAULT NULL,
    ownerfirstname text DEFAULT NULL, ownerid int DEFAULT NULL, address1 text DEFAULT NULL,
    dlnumber text DEFAULT NULL, cityname text DEFAULT NULL, zip text DEFAULT NULL,
    releasephonenum text DEFAULT NULL, state int DEFAULT NULL, releasesignature bytea DEFAULT NULL,
    paymentdetail dbo.towpaymenttype[] DEFAULT NULL, action_taken text DEFAULT NULL)
RETURNS void
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO dbo.towing_release AS r (towing_id, released_by, released_date, released_time, released_to,
           owner_first_name, owner_id, address1, dl_number, city_name, zip, phone_num, state_id, signature,
           action_taken, receipt_no)
    VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $16,
            'R' || lpad(nextval('dbo.release_receipt_no')::text, 7, '0'))
    ON CONFLICT (towing_id) DO UPDATE
       SET released_by = excluded.released_by, released_date = excluded.released_date,
           released_time = excluded.released_time, released_to = excluded.released_to,
           owner_first_name = excluded.owner_first_name, owner_id = excluded.owner_id,
           address1 = excluded.address1, dl_number = excluded.dl_number, city_name = excluded.city_name,
           zip = excluded.zip, phone_num = excluded.phone_num, state_id = excluded.state_id,
           signature = excluded.signature, action_taken = excluded.action_taken;

    UPDATE dbo.towing_payment p
       SET payment_type_id = d.paymenttypeid, amount = d.amount, payee_type = d.payeetypeid,
           payee_id = d.payeeid, other_payee = d.otherpayee
      FROM unnest($15) d
     WHERE coalesce(d.paymentid, 0) <> 0 AND p.payment_id = d.paymentid AND p.towing_id = $1;
    INSERT INTO dbo.towing_payment (towing_id, payment_type_id, amount, created_by, payee_type, payee_id,
           other_payee)
    SELECT $1, d.paymenttypeid, d.amount, d.createdby, d.payeetypeid, d.payeeid, d.otherpayee
      FROM unnest($15) d
     WHERE coalesce(d.paymentid, 0) = 0;

    UPDATE dbo.towing t
       SET storage_status_id = 3,
           released_date = coalesce(nullif(trim(concat($3, ' ', $4)), '')::timestamp, now())
     WHERE t.towing_id = $1;
    UPDATE dbo.row_space SET towing_id = NULL WHERE row_space.towing_id = $1;
END
$$;

-- The release of a tow with its receipt number; no row when the tow has not been released.
CREATE OR REPLACE FUNCTION dbo.mob_select_towing_release_details(towingid int)
RETURNS TABLE ("Towing_Id" int, "Vehicle_Type_Id" int, "Vehicle_Released_Date" text,
               "Vehicle_Released_Time" text, "Owner_First_Name" text, "Released_To" text, "Id_num" text,
               "Id_State" int, "Address1" text, "Zip" text, "Released_By" text, "City_Name" text,
               "Release_Phone_Num" text, "state_Code" text, "Owner_Id" int, "TowImage" bytea,
               "PayeeType" text, "PayeeName" text, "ReceiptNo" text)
LANGUAGE sql STABLE AS $$
    SELECT r.towing_id, NULL::int, r.released_date, r.released_time, r.owner_first_name, r.released_to,
           r.dl_number, r.state_id, r.address1, r.zip, r.released_by, r.city_name, r.phone_num, NULL::text,
           r.owner_id, r.signature, NULL::text, NULL::text, r.receipt_no
      FROM dbo.towing_release r
     WHERE r.towing_id = $1
$$;

CREATE OR REPLACE FUNCTION dbo.getpaymentdetail(towingid int)
RETURNS TABLE ("Payment_Id" int, "Payment_Type_Id" int, "Amount" float8, "Created_By" int,
               "Created_date" timestamp, "Payee_Type" int, "Payee_Id" int, "Other_Payee" text)
LANGUAGE sql STABLE AS $$
    SELECT p.payment_id, p.payment_type_id, p.amount::float8, p.created_by, p.created_date, p.payee_type,
           p.payee_id, p.other_payee
      FROM dbo.towing_payment p
     WHERE p.towing_id = $1
     ORDER BY p.payment_id
$$;

-- The payment modes.
CREATE OR REPLACE FUNCTION dbo.select_payment_charge_types()
RETURNS TABLE ("Payment_Type_Id" int, "Payment_Desc" text)
LANGUAGE sql STABLE AS $$
    SELECT payment_type_id, description FROM dbo.payment_type ORDER BY payment_type_id
$$;

-- Releases a tow from the impound lot: the release is recorded (again for a later save), the tow
-- becomes Released on that date (now when none is given) and its space is freed.
CREATE OR REPLACE FUNCTION dbo.fi_saveimprelease(towingid int, drivermode text, impreleasedate text, userid int)
RETURNS void
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO dbo.impound_release AS i (towing_id, driver_mode, release_date, user_id)
    VALUES ($1, $2, coalesce($3::timestamp, now()), $4)
    ON CONFLICT (towing_id) DO UPDATE
       SET driver_mode = excluded.driver_mode, release_date = excluded.release_date, user_id = excluded.user_id;
    UPDATE dbo.towing t
       SET storage_status_id = 3, released_date = coalesce($3::timestamp, now())
     WHERE t.towing_id = $1;
    UPDATE dbo.row_space SET towing_id = NULL WHERE row_space.towing_id = $1;
END
$$;

-- The fee lines of a tow that are not deleted; Actual_Id is the line's id.
CREATE OR REPLACE FUNCTION dbo.select_rates1(towingid int)
RETURNS TABLE ("Description" text, "Towing_Id" int, "Rate" numeric, "Quantity" text, "Amount" float8,
               "Tax" float8, "Total" float8, "Actual_Id" int, "Waive_Amount" numeric, "Exact_Amount" numeric,
               "Admin_Fees" numeric, "Waive_Category" int, "Waive_Reason" text, "Modified_By" text,
               "Modified_Date" text, "Charge_Id" int, "Is_Deleted" bool, "Other_WaiveReason" text)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(f.description, c.description), f.towing_id, f.rate, f.quantity, f.amount::float8,
           f.tax::float8, f.total::float8, f.fee_id, f.waive_amount, f.exact_amount, f.admin_fees, NULL::int,
           f.waive_reason, coalesce(u.user_name, f.modified_by::text),
           to_char(f.modified_date, 'MM/DD/YYYY HH24:MI'), coalesce(f.charge_type_id, 0), f.is_deleted,
           f.other_waivereason
      FROM dbo.release_fee f
      LEFT JOIN dbo.charge_type c ON c.charge_type_id = f.charge_type_id
      LEFT JOIN dbo.users u ON u.user_id = f.modified_by
     WHERE f.towing_id = $1 AND NOT f.is_deleted
     ORDER BY f.fee_id
$$;

-- Saves a fee line: Actual_Id 0 adds it, else that line is updated (an unknown line is an error).
CREATE OR REPLACE FUNCTION dbo.mobsavereleasefee(actual_id int, towing_id int, charge_id int, modified_by int,
    total numeric, waive_reason text, waive_amount numeric, exact_amount numeric, admin_fees numeric,
    rate numeric, amount numeric, tax numeric, quantity text, description text, is_deleted bool,
    other_waivereason text)
RETURNS void
LANGUAGE plpgsql AS $$
BEGIN
    IF coalesce($1, 0) = 0 THEN
        INSERT INTO dbo.release_fee (towing_id, charge_type_id, modified_by, total, waive_reason, waive_amount,
               exact_amount, admin_fees, rate, amount, tax, quantity, description, is_deleted, other_waivereason)
        VALUES ($2, nullif($3, 0), $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, coalesce($15, false), $16);
    ELSE
        UPDATE dbo.release_fee f
           SET towing_id = $2, charge_type_id = nullif($3, 0), modified_by = $4, total = $5, waive_reason = $6,
               waive_amount = $7, exact_amount = $8, admin_fees = $9, rate = $10, amount = $11, tax = $12,
               quantity = $13, description = $14, is_deleted = coalesce($15, false), other_waivereason = $16,
               modified_date = now()
         WHERE f.fee_id = $1;
        IF NOT FOUND THEN
            RAISE EXCEPTION 'There is no fee line %.', $1;
        END IF;
    END IF;
END
$$;

-- The charge types, all of them when both arguments are NULL.
CREATE OR REPLACE FUNCTION dbo.select_charge_details(charge_type_id int DEFAULT NULL, description text DEFAULT NULL)
RETURNS TABLE ("Charge_Type_Id" int, "Description" text, "Tow_Fee" text)
LANGUAGE sql STABLE AS $$
    SELECT c.charge_type_id, c.description, c.tow_fee::text
      FROM dbo.charge_type c
     WHERE ($1 IS NULL OR c.charge_type_id = $1) AND ($2 IS NULL OR c.description = $2)
     ORDER BY c.charge_type_id
$$;

-- Deletes a fee line (it is kept, marked deleted); outputid is 1 when a line was deleted, else 0.
CREATE OR REPLACE FUNCTION dbo.mobreleasefeedelete(id int, OUT outputid int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE dbo.release_fee f SET is_deleted = true, modified_date = now() WHERE f.fee_id = $1 AND NOT f.is_deleted;
    outputid := CASE WHEN FOUND THEN 1 ELSE 0 END;
END
$$;
