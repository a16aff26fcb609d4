-- Procedures of the Tow Module's pushes, the tow companies, the wreckers' request notifications,
-- the zone rotations, agency communications and complaints (one function a procedure).

-- A message of the Tow Module, logged as it came.
CREATE OR REPLACE FUNCTION dbo.savetowmoduledatalog(createddate timestamp, towmoduledataid text, toweventtype text,
    towtype text, towtruckid text, ticketnum text, violationdesc text, toweventcomments text, towreason text, vin text,
    licenseplate text, licenseplatestate text, make text, color text, model text, year text, towfromlocation text,
    towfromlocationgps text, towtrucktype text, towtruckoperatorname text, towcompany text, towcompanyaddr text,
    towtolocation text, towtolocationgps text, arrivalonscenedatetime text, departurefromscenedatetime text,
    towtodatetime text, notes text, createdatetimefromt text, result text, tcn text)
RETURNS void
LANGUAGE sql AS $$
    INSERT INTO dbo.tow_module_data_log (created_date, tow_module_data_id, tow_event_type, tow_type, tow_truck_id,
           ticket_num, violation_desc, tow_event_comments, tow_reason, vin, license_plate, license_plate_state, make,
           color, model, year, tow_from_location, tow_from_location_gps, tow_truck_type, tow_truck_operator_name,
           tow_company, tow_company_addr, tow_to_location, tow_to_location_gps, arrival_on_scene_date_time,
           departure_from_scene_date_time, tow_to_date_time, notes, create_date_time_from_t, result, tcn)
    VALUES (coalesce($1, now()), $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20,
           $21, $22, $23, $24, $25, $26, $27, $28, $29, $30, $31)
$$;

-- The tow companies: only those still in use when isactive is true, else all.
CREATE OR REPLACE FUNCTION dbo.load_wrecker(isactive bool)
RETURNS TABLE ("Wrecker_Name" text, "Wrecker_Id" int, "Address1" text, "Address2" text, "City" text, "State" int,
    "Zip" text, "Telephone" text, "Contact_Name" text, "ASL_Num" text, "ASL_Expiry_Month" text, "ASL_Expirty_Year" text,
    "TDLR" text, "TDLR_Expiry_Month" text, "TDLR_Expiry_Year" text, "Fax" text, "Email" text, "Code" text,
    "Latitude" text, "Longitude" text)
LANGUAGE sql STABLE AS $$
    SELECT w.wrecker_name, w.wrecker_id, w.address1, w.address2, w.city, w.state, w.zip, w.telephone, w.contact_name,
           w.asl_num, w.asl_expiry_month, w.asl_expiry_year, w.tdlr, w.tdlr_expiry_month, w.tdlr_expiry_year, w.fax,
           w.email, w.code, w.latitude, w.longitude
      FROM dbo.wrecker w
     WHERE $1 IS NOT TRUE OR NOT w.is_deleted
     ORDER BY w.wrecker_name
$$;

-- The same list under the name the Tow Module's check calls it by.
CREATE OR REPLACE FUNCTION dbo.fi_load_wrecker(isactive bool)
RETURNS TABLE ("Wrecker_Name" text, "Wrecker_Id" int, "Address1" text, "Address2" text, "City" text, "State" int,
    "Zip" text, "Telephone" text, "Contact_Name" text, "ASL_Num" text, "ASL_Expiry_Month" text, "ASL_Expirty_Year" text,
    "TDLR" text, "TDLR_Expiry_Month" text, "TDLR_Expiry_Year" text, "Fax" text, "Email" text, "Code" text,
    "Latitude" text, "Longitude" text)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo.load_wrecker($1)
$$;

-- The tow companies in use that a user works with: the user's own company, or all of them for a
-- user of no company (the lot's own staff). None for an unknown user.
CREATE OR REPLACE FUNCTION dbo.fi_wreckers(userid int)
RETURNS TABLE ("Wrecker_Name" text, "Wrecker_Id" int, "Address1" text, "Address2" text, "City" text, "State" int,
    "Zip" text, "Telephone" text, "Contact_Name" text, "ASL_Num" text, "ASL_Expiry_Month" text, "ASL_Expirty_Year" text,
    "TDLR" text, "TDLR_Expiry_Month" text, "TDLR_Expiry_Year" text, "Fax" text, "Email" text, "Code" text,
    "Latitude" text, "Longitude" text)
LANGUAGE sql STABLE AS $$
    SELECT l.* FROM dbo.load_wrecker(true) l JOIN dbo.users u ON u.user_id = $1
     WHERE u.wrecker_id = 0 OR l."Wrecker_Id" = u.wrecker_id
$$;

-- Adds a tow company (wrecker_id 0) or changes one; wid is its id, 0 when there is no such company.
CREATE OR REPLACE FUNCTION dbo.fi_save_wrecker(wrecker_id int, wrecker_name text, asl_num text, asl_expiry_month text,
    asl_expiry_year text, tdlr text, tdlr_expiry_month text, tdlr_expiry_year text, address1 text, address2 text,
    city text, state int, zip text, telephone text, fax text, contact_name text, contact_phone text, email text,
    website text, created_by int, modified_by int, is_deleted bool, code text, numberofunits int, OUT wid int)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    IF coalesce(wrecker_id, 0) = 0 THEN
        INSERT INTO dbo.wrecker AS w (wrecker_name, asl_num, asl_expiry_month, asl_expiry_year, tdlr, tdlr_expiry_month,
               tdlr_expiry_year, address1, address2, city, state, zip, telephone, fax, contact_name, contact_phone, email,
               website, code, number_of_units, is_deleted, created_by)
        VALUES (wrecker_name, asl_num, asl_expiry_month, asl_expiry_year, tdlr, tdlr_expiry_month, tdlr_expiry_year,
               address1, address2, city, state, zip, telephone, fax, contact_name, contact_phone, email, website, code,
               numberofunits, coalesce(is_deleted, false), created_by)
        RETURNING w.wrecker_id INTO wid;
    ELSE
        UPDATE dbo.wrecker w
           SET wrecker_name = wrecker_name, asl_num = asl_num, asl_expiry_month = asl_expiry_month,
               asl_expiry_year = asl_expiry_year, tdlr = tdlr, tdlr_expiry_month = tdlr_expiry_month,
               tdlr_expiry_year = tdlr_expiry_year, address1 = address1, address2 = coalesce(address2, w.address2),
               city = city, state = state, zip = zip, telephone = telephone, fax = fax, contact_name = contact_name,
               contact_phone = coalesce(contact_phone, w.contact_phone), email = email, website = website, code = code,
               number_of_units = numberofunits, is_deleted = coalesce(is_deleted, w.is_deleted),
               modified_by = modified_by, modified_date = now()
         WHERE w.wrecker_id = wrecker_id
        RETURNING w.wrecker_id INTO wid;
    END IF;
    wid := coalesce(wid, 0);
END
$$;

-- A tow pushed by the Tow Module, saved as a new dispatch with its tow (as FI_SaveDispatch saves
-- one) and marked with the Tow Module's id. The tow is done: a tow company given is the one that
-- did it, so only a tow of no company given takes the rotation's wrecker. aid is the new tow's id.
CREATE OR REPLACE FUNCTION dbo.sp_towmodule_save_dispatch(dispatch_id int, wrecker_id int, operater_name text,
    tow_reason_id int, special_event_id int, tag_no text, license_state int, vin_num text, year int, make int,
    model int, color int, damage_notified int, tow_from text, tow_to text, storage_lot_id int,
    dispatch_arrival_date_time timestamp, dispatch_depart_date_time timestamp, delete_flag int, created_by int,
    modified_by int, delivery_arrival_date_time timestamp, delivery_depart_date_time timestamp,
    dispatch_type_id int, tow_type text, unit_id int, crane_type_id int, rotationaltype int, other_event text,
    violation_info text, comments text, towed_to_location text, state_id int, tcn text, crane_operater_id int,
    ticketnumber text, wreckerunitid int, towmoduleid int, OUT aid int)
LANGUAGE plpgsql AS $$
DECLARE
    v_dispatch int;
    v_towing int;
BEGIN
    SELECT s.aid, s.towing_id INTO v_dispatch, v_towing
      FROM dbo.fi_savedispatch($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19,
           $20, $21, $22, $23, $24, $25, $26, $27, CASE WHEN $2 IS NULL THEN $28 ELSE -2 END, $29, $30, $31, $32, $33, $34, $35, $36, $37, NULL, NULL, NULL,
           NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL) s;
    UPDATE dbo.dispatch d SET tow_module_id = $38 WHERE d.dispatch_id = v_dispatch;
    aid := coalesce(v_towing, 0);
END
$$;

-- Logs a communication with the agency of the dispatch that has the agency GUID; aid is its id.
CREATE OR REPLACE FUNCTION dbo.saveagencycommunications(agencyguid text, communicationtype text,
    communicationdate text, communicationtime text, receivedby text, comment text, actiontaken text,
    communicationstatus text, createdby text, subject text, screen text, OUT aid int)
LANGUAGE plpgsql AS $$
DECLARE
    v_dispatch int := (SELECT d.dispatch_id FROM dbo.dispatch d WHERE d.agency_guid = $1
                        ORDER BY d.dispatch_id DESC LIMIT 1);
BEGIN
    IF v_dispatch IS NULL THEN
        RAISE EXCEPTION 'No dispatch has the agency GUID %', $1;
    END IF;
    INSERT INTO dbo.agency_communication AS c (dispatch_id, communication_type, communication_date, communication_time,
           received_by, comment, action_taken, communication_status, created_by, subject, screen)
    VALUES (v_dispatch, $2, nullif($3, '')::date, nullif($4, '')::time, $5, $6, $7, $8, $9, $10, $11)
    RETURNING c.communication_id INTO aid;
END
$$;

-- Saves a citizen's complaint: a new one when complaintid is 0 or NULL, else changes that one.
-- complaintidout is its id, 0 when there is no such complaint.
CREATE OR REPLACE FUNCTION dbo.savecomplaint(complaintid int, complaint_type_id int, name text, email text, phone text,
    complaintdate text, description text, OUT complaintidout int)
LANGUAGE plpgsql AS $$
BEGIN
    IF coalesce($1, 0) > 0 THEN
        UPDATE dbo.complaint c
           SET complaint_type_id = $2, name = $3, email = $4, phone = $5,
               complaint_date = coalesce(nullif($6, '')::timestamp, c.complaint_date), description = $7,
               modified_date = now()
         WHERE c.complaint_id = $1
        RETURNING c.complaint_id INTO complaintidout;
    ELSE
        INSERT INTO dbo.complaint AS c (complaint_type_id, name, email, phone, complaint_date, description)
        VALUES ($2, $3, $4, $5, coalesce(nullif($6, '')::timestamp, now()), $7)
        RETURNING c.complaint_id INTO complaintidout;
    END IF;
    complaintidout := coalesce(complaintidout, 0);
END
$$;

-- The zones.
CREATE OR REPLACE FUNCTION dbo.getzones()
RETURNS TABLE ("ZoneId" int, "ZoneName" text)
LANGUAGE sql STABLE AS $$
    SELECT zone_id, zone_name FROM dbo.zone ORDER BY zone_name
$$;

-- The rotations of a zone of one kind (wreckertype: the rotation's IsRegular value), newest first.
-- EffId: 1 for the rotation in force, 2 for one that starts later, 0 for one that no longer holds.
CREATE OR REPLACE FUNCTION dbo.geteffectivedates(zoneid int, wreckertype int)
RETURNS TABLE ("RRId" int, "EffectiveDate" text, "EffId" int)
LANGUAGE sql STABLE AS $$
    WITH r AS (SELECT * FROM dbo.wrecker_rotation x WHERE x.zone_id = $1 AND x.is_regular = $2),
         now_in_force AS (SELECT r.rr_id FROM r WHERE r.effective_date <= now()
                           ORDER BY r.effective_date DESC, r.rr_id DESC LIMIT 1)
    SELECT r.rr_id, to_char(r.effective_date, 'MM/DD/YYYY'),
           CASE WHEN r.rr_id = (SELECT rr_id FROM now_in_force) THEN 1 WHEN r.effective_date > now() THEN 2 ELSE 0 END
      FROM r
     ORDER BY r.effective_date DESC, r.rr_id DESC
$$;

-- The wreckers of a rotation in their order: of rotation rrid, or (rrid 0) of the zone's rotation
-- in force of that kind (wreckertype: the IsRegular value). mode 1 adds every other tow company in
-- use, not in the rotation (Status 'false'), to choose from. EnableStatus is 1 for a company in use.
CREATE OR REPLACE FUNCTION dbo.getwreckerrotation1(wreckertype text, zoneid int, rrid int, mode int)
RETURNS TABLE ("SlNo" text, "WreckerId" int, "WreckerName" text, "RotationOrder" int, "Id" int, "Status" text,
    "EnableStatus" int, "RotDays" int)
LANGUAGE sql STABLE AS $$
    WITH rr AS (SELECT x.rr_id, x.rot_days FROM dbo.wrecker_rotation x
                 WHERE CASE WHEN coalesce($3, 0) > 0 THEN x.rr_id = $3
                            ELSE x.zone_id = $2 AND x.is_regular::text = $1 AND x.effective_date <= now() END
                 ORDER BY x.effective_date DESC, x.rr_id DESC LIMIT 1),
         l AS (SELECT w.wrecker_id, w.wrecker_name, w.is_deleted, o.rotation_order, rr.rr_id, rr.rot_days
                 FROM dbo.wrecker w
                 LEFT JOIN rr ON true
                 LEFT JOIN dbo.wrecker_rotation_order o ON o.rr_id = rr.rr_id AND o.wrecker_id = w.wrecker_id
                WHERE o.wrecker_id IS NOT NULL OR ($4 = 1 AND NOT w.is_deleted))
    SELECT (row_number() OVER (ORDER BY l.rotation_order NULLS LAST, l.wrecker_name))::text, l.wrecker_id,
           l.wrecker_name, coalesce(l.rotation_order, 0), coalesce(l.rr_id, 0),
           CASE WHEN l.rotation_order IS NULL THEN 'false' ELSE 'true' END, CASE WHEN l.is_deleted THEN 0 ELSE 1 END,
           l.rot_days
      FROM l
     ORDER BY l.rotation_order NULLS LAST, l.wrecker_name
$$;

-- A saved rotation's wreckers: each wrecker with its place in the order.
DO $$ BEGIN
    IF NOT EXISTS (SELECT 1 FROM pg_type t JOIN pg_namespace n ON n.oid = t.typnamespace
                    WHERE n.nspname = 'dbo' AND t.typname = 'wreckerrotation') THEN
        CREATE TYPE dbo.wreckerrotation AS (wreckerid int, rotationorder int);
    END IF;
END $$;

-- Saves a new rotation of a zone, effective from a date: its wreckers in the order given. The
-- dispatches of the zone take their wreckers from it from that date on. rridout is its id.
CREATE OR REPLACE FUNCTION dbo.setrotations(zoneid int, userid int, isregular int, effectivedate timestamp,
    rotdays int, rotations dbo.wreckerrotation[], OUT rridout int)
LANGUAGE plpgsql AS $$
BEGIN
    IF coalesce(cardinality($6), 0) = 0 THEN
        RAISE EXCEPTION 'A rotation needs at least one wrecker';
    END IF;
    INSERT INTO dbo.wrecker_rotation AS r (zone_id, is_regular, effective_date, rot_days, created_by)
    VALUES ($1, coalesce($3, 1), $4, $5, $2)
    RETURNING r.rr_id INTO rridout;
    INSERT INTO dbo.wrecker_rotation_order (rr_id, wrecker_id, rotation_order)
    SELECT rridout, x.wreckerid, x.rotationorder FROM unnest($6) x;
END
$$;

-- The controls of a page, shown or hidden for the user's role.
CREATE OR REPLACE FUNCTION dbo.select_control_data_byrole(userid int, pageid int)
RETURNS TABLE ("Per_Id" int, "Page_Id" int, "Control_Id" int, "View_Hide" bool)
LANGUAGE sql STABLE AS $$
    SELECT p.per_id, p.page_id, p.control_id, p.view_hide
      FROM dbo.page_control_permission p JOIN dbo.users u ON u.role_id = p.role_id
     WHERE u.user_id = $1 AND p.page_id = $2
     ORDER BY p.control_id
$$;

-- The open dispatch requests (not rejected, completed or cancelled) of the user's tow company,
-- newest first. ShowNotification: the user has not seen the request yet; SNote: its notes, while
-- the user has not seen them. RequestId is the dispatch's id.
CREATE OR REPLACE FUNCTION dbo.selectrequestnotification(userid int)
RETURNS TABLE ("TCN" text, "RequestDateTime" text, "StatusId" int, "DispatchId" int, "TowingId" int, "RequestId" int,
    "ShowNotification" bool, "TowCompany" text, "Status" text, "TowedFrom" text, "OfficerName" text, "SNote" text)
LANGUAGE sql STABLE AS $$
    SELECT t.tcn, to_char(d.request_date_time, 'MM/DD/YYYY HH24:MI'), d.status_id, d.dispatch_id, d.towing_id,
           d.dispatch_id, n.request_seen_date IS NULL, w.wrecker_name, s.description, d.tow_from, d.officer_name,
           CASE WHEN n.notes_seen_date IS NULL THEN nullif(d.comments, '') END
      FROM dbo.users u
      JOIN dbo.dispatch d ON d.wrecker_id = u.wrecker_id AND NOT d.delete_flag
      LEFT JOIN dbo.towing t ON t.towing_id = d.towing_id
      LEFT JOIN dbo.wrecker w ON w.wrecker_id = d.wrecker_id
      LEFT JOIN dbo.dispatch_status s ON s.status_id = d.status_id
      LEFT JOIN dbo.request_notification n ON n.dispatch_id = d.dispatch_id AND n.user_id = u.user_id
     WHERE u.user_id = $1 AND coalesce(d.status_id, 1) NOT IN (6, 7, 8)
     ORDER BY d.request_date_time DESC, d.dispatch_id DESC
$$;

-- The user has seen the request (requestdetaiid: the dispatch's id).
CREATE OR REPLACE FUNCTION dbo.updaterequestnotification(requestdetaiid int, userid int)
RETURNS void
LANGUAGE sql AS $$
    INSERT INTO dbo.request_notification (dispatch_id, user_id, request_seen_date) VALUES ($1, $2, now())
    ON CONFLICT (dispatch_id, user_id) DO UPDATE SET request_seen_date = now()
$$;

-- The user has seen the request's notes.
CREATE OR REPLACE FUNCTION dbo.updatenotesnotification(requestdetaiid int, userid int)
RETURNS void
LANGUAGE sql AS $$
    INSERT INTO dbo.request_notification (dispatch_id, user_id, notes_seen_date) VALUES ($1, $2, now())
    ON CONFLICT (dispatch_id, user_id) DO UPDATE SET notes_seen_date = now()
$$;
