-- Procedures of the dispatches (one function a procedure), the CAD link and the lookups they use.

-- A new TCN: T, the two-digit year and six digits.
CREATE OR REPLACE FUNCTION dbo.new_tcn()
RETURNS text
LANGUAGE sql AS $$
    SELECT 'T' || to_char(now(), 'YY') || lpad(nextval('dbo.tcn_seq')::text, 6, '0')
$$;

-- The next wrecker of the zone's rotation in force: the one after the wrecker of the rotation's
-- last dispatch, else the first. NULL when the zone has no rotation.
CREATE OR REPLACE FUNCTION dbo.next_rotation_wrecker(zone int, OUT rr_id int, OUT wrecker_id int)
LANGUAGE plpgsql AS $$
DECLARE
    last_order int;
BEGIN
    SELECT r.rr_id INTO rr_id
      FROM dbo.wrecker_rotation r
     WHERE r.zone_id = $1 AND r.effective_date <= now()
     ORDER BY r.effective_date DESC, r.rr_id DESC LIMIT 1;
    IF rr_id IS NULL THEN RETURN; END IF;
    SELECT o.rotation_order INTO last_order
      FROM dbo.dispatch d JOIN dbo.wrecker_rotation_order o ON o.rr_id = d.rr_id AND o.wrecker_id = d.wrecker_id
     WHERE d.rr_id = next_rotation_wrecker.rr_id
     ORDER BY d.dispatch_id DESC LIMIT 1;
    SELECT o.wrecker_id INTO wrecker_id
      FROM dbo.wrecker_rotation_order o
     WHERE o.rr_id = next_rotation_wrecker.rr_id
     ORDER BY o.rotation_order <= coalesce(last_order, 0), o.rotation_order LIMIT 1;
END
$$;

-- Saves a dispatch: dispatch_id 0 makes a new dispatch with its tow (a new TCN unless one is
-- given) and, when rotationaltype is 0, the wrecker next in the rotation of the lot's zone;
-- otherwise the dispatch and its tow are updated. aid is the dispatch id, 0 when there is none.
CREATE OR REPLACE FUNCTION dbo.fi_savedispatch(dispatch_id int, wrecker_id int, operater_name text,
    tow_reason_id int, special_event_id int, tag_no text, license_state int, vin_num text, year int, make int,
    model int, color int, damage_notified int, tow_from text, tow_to text, storage_lot_id int,
    dispatch_arrival_date_time timestamp, dispatch_depart_date_time timestamp, delete_flag int, created_by int,
    modified_by int, delivery_arrival_date_time timestamp, delivery_depart_date_time timestamp,
    dispatch_type_id int, tow_type text, unit_id int, crane_type_id int, rotationaltype int, other_event text,
    violation_info text, comments text, towed_to_location text, state_id int, tcn text, crane_operater_id int,
    ticketnumber text, wreckerunitid int, towedfrm_lat text, towedfrm_long text, acceptdatetime timestamp,
    requestdatetime timestamp, unit text, officer_name text, officerbadge text, wreckertypeid int, towedto int,
    towedtootherloc text, event_id text, crash_id text, case_id text,
    OUT aid int, OUT towing_id int, OUT newtcn text, OUT assignedwreckerid text)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE
    v_zone int;
    v_rr int;
    v_wrecker int := nullif(wrecker_id, 0);
    v_rot text := CASE WHEN rotationaltype = 0 THEN 'R' ELSE 'M' END;
BEGIN
    aid := 0; towing_id := 0; newtcn := ''; assignedwreckerid := '0';
    IF coalesce(dispatch_id, 0) = 0 THEN
        SELECT l.zone_id INTO v_zone FROM dbo.storage_lot l WHERE l.storage_id = storage_lot_id;
        IF v_rot = 'R' THEN
            SELECT n.rr_id, coalesce(n.wrecker_id, v_wrecker) INTO v_rr, v_wrecker
              FROM dbo.next_rotation_wrecker(v_zone) n;
        END IF;
        newtcn := coalesce(nullif(tcn, ''), dbo.new_tcn());
        INSERT INTO dbo.towing AS t (tcn, tag, vin, year_of_make, make_id, model_id, color_id, storage_status_id,
               towing_reason_id, wrecker_id, storage_id, towed_from, tow_date, event_id, crash_id, case_id, created_by)
        VALUES (newtcn, tag_no, vin_num, year, make, model, color, 1, nullif(tow_reason_id, 0), v_wrecker,
               storage_lot_id, tow_from, coalesce(requestdatetime, now()), event_id, crash_id, case_id,
               nullif(created_by, 0))
        RETURNING t.towing_id INTO towing_id;
        INSERT INTO dbo.dispatch AS d (towing_id, status_id, zone_id, rr_id, tow_rotation_type, wrecker_id,
               wrecker_type_id, wrecker_unit_id, unit_id, crane_type_id, crane_operater_id, operater_name,
               tow_reason_id, special_event_id, other_event, license_state, tag_no, vin_num, year, make_id, model_id,
               color_id, damage_notified, tow_from, tow_to, towed_to_id, towed_to_other_loc, storage_lot_id,
               towed_frm_lat, towed_frm_long, dispatch_type_id, tow_type, violation_info, comments, ticket_number,
               request_date_time, accept_date_time, dispatch_arrival_date_time, dispatch_depart_date_time,
               delivery_arrival_date_time, delivery_depart_date_time, unit, officer_name, officer_badge, event_id,
               crash_id, case_id, delete_flag, created_by)
        VALUES (towing_id, 1, v_zone, v_rr, v_rot, v_wrecker, nullif(wreckertypeid, 0), nullif(wreckerunitid, 0),
               nullif(unit_id, 0), nullif(crane_type_id, 0), nullif(crane_operater_id, 0), operater_name,
               nullif(tow_reason_id, 0), nullif(special_event_id, 0), nullif(other_event, ''), nullif(license_state, 0),
               tag_no, vin_num, year, make, model, color, damage_notified = 1, tow_from, coalesce(tow_to, towed_to_location),
               nullif(towedto, 0), towedtootherloc, storage_lot_id, towedfrm_lat, towedfrm_long, dispatch_type_id,
               nullif(tow_type, ''), violation_info, comments, ticketnumber, coalesce(requestdatetime, now()),
               acceptdatetime, dispatch_arrival_date_time, dispatch_depart_date_time, delivery_arrival_date_time,
               delivery_depart_date_time, unit, officer_name, officerbadge, event_id, crash_id, case_id,
               delete_flag = 1, nullif(created_by, 0))
        RETURNING d.dispatch_id INTO aid;
        INSERT INTO dbo.dispatch_status_history (dispatch_id, status_id, status_date, modified_by)
        VALUES (aid, 1, now(), created_by::text);
    ELSE
        UPDATE dbo.dispatch d
           SET wrecker_id = coalesce(v_wrecker, d.wrecker_id), wrecker_type_id = nullif(wreckertypeid, 0),
               wrecker_unit_id = nullif(wreckerunitid, 0), unit_id = nullif(unit_id, 0),
               crane_type_id = nullif(crane_type_id, 0), crane_operater_id = nullif(crane_operater_id, 0),
               operater_name = operater_name, tow_reason_id = nullif(tow_reason_id, 0),
               special_event_id = nullif(special_event_id, 0), license_state = nullif(license_state, 0),
               tag_no = tag_no, vin_num = vin_num, year = year, make_id = make, model_id = model, color_id = color,
               tow_from = tow_from, tow_to = coalesce(tow_to, towed_to_location), towed_to_id = nullif(towedto, 0),
               towed_to_other_loc = towedtootherloc, storage_lot_id = storage_lot_id, towed_frm_lat = towedfrm_lat,
               towed_frm_long = towedfrm_long, violation_info = violation_info, comments = comments,
               ticket_number = ticketnumber, accept_date_time = coalesce(acceptdatetime, d.accept_date_time),
               dispatch_arrival_date_time = dispatch_arrival_date_time,
               dispatch_depart_date_time = dispatch_depart_date_time, unit = unit, officer_name = officer_name,
               officer_badge = officerbadge, event_id = event_id, crash_id = crash_id, case_id = case_id,
               modified_by = modified_by::text, modified_date = now()
         WHERE d.dispatch_id = fi_savedispatch.dispatch_id
        RETURNING d.dispatch_id, d.towing_id, d.wrecker_id INTO aid, towing_id, v_wrecker;
        IF aid IS NULL THEN
            aid := 0; towing_id := 0; RETURN;
        END IF;
        UPDATE dbo.towing t
           SET tag = tag_no, vin = vin_num, year_of_make = year, make_id = make, model_id = model, color_id = color,
               towing_reason_id = nullif(tow_reason_id, 0), wrecker_id = v_wrecker, storage_id = storage_lot_id,
               towed_from = tow_from, event_id = event_id, crash_id = crash_id, case_id = case_id
         WHERE t.towing_id = fi_savedispatch.towing_id
        RETURNING t.tcn INTO newtcn;
    END IF;
    assignedwreckerid := coalesce(v_wrecker, 0)::text;
    newtcn := coalesce(newtcn, '');
END
$$;

-- A dispatch with its tow, wrecker, lot and lookups' names. Every user may read it.
CREATE OR REPLACE FUNCTION dbo.fi_sp_select_dispatch(dispatch_id int, userid int)
RETURNS TABLE ("Wrecker_Id" int, "Wrecker_Name" text, "Operater_Name" text, "Tow_Reason_Id" int, "Crane_Operater_Id" int,
    "Special_Event_Id" int, "Tag_No" text, "License_State" int, "State_Name" text, "Vin_Num" text, "Year" int, "Make" int,
    "Model" int, "Color" int, "Damage_Notified" bool, "Tow_From" text, "Tow_To" text, "Storage_Lot_Id" int,
    "Location_Name" text, "Dispatch_Arrival_Date_Time" text, "Dispatch_Depart_Date_Time" timestamp, "Delete_Flag" bool,
    "Delivery_Arrival_Date_Time" timestamp, "Delivery_Depart_Date_Time" timestamp, "Dispatch_Id" int,
    "Violation_Info" text, "Comments" text, "Tow_Type_Id" int, "Towing_Id" int, "Dispatch_Type_Id" int, "Tow_Type" text,
    "Telephone" text, "State_Id" int, "TCN" text, "UserName" text, "TicketNumber" text, "UnitStatusId" int,
    "WreckerUnitId" int, "WreckerUnitName" text, "TowReason" text, "SpecialEvent" text, "MakeName" text,
    "ModelName" text, "ColorName" text, "Primary_Dispatch_Id" int, "TowReasonCatId" int, "TowReasonCat" text,
    "TowFromCivicNum" int, "TowToCivicNum" int, "Other_Event" text, "Unit_Id" int, "Crane_Type_Id" int,
    "TowRotationType" text, "Created_By" int, "ZoneId" int, "AcceptDateTime" timestamp, "StatusId" int,
    "TowedLocationTypeId" int, "BeatId" int, "IsFirstOnFreeway" bool, "TowedFrm_Lat" text, "TowedFrm_Long" text,
    "RequestDateTime" timestamp, "Unit" text, "WreckerTypeId" int, "TowedTo" int, "TowedToOtherLoc" text,
    "Officer_Name" text, "OfficerBadge" text, "Created_Date" timestamp, "is_stolen" bool, "Event_Id" text,
    "Crash_Id" text, "Case_Id" text)
LANGUAGE sql STABLE AS $$
    SELECT d.wrecker_id, w.wrecker_name, d.operater_name, d.tow_reason_id, d.crane_operater_id,
           d.special_event_id, d.tag_no, d.license_state, t.lic_state, d.vin_num, d.year, d.make_id,
           d.model_id, d.color_id, d.damage_notified, d.tow_from, d.tow_to, coalesce(d.storage_lot_id, 0),
           l.location_name, to_char(d.dispatch_arrival_date_time, 'YYYY-MM-DD HH24:MI:SS'), d.dispatch_depart_date_time,
           d.delete_flag, d.delivery_arrival_date_time, d.delivery_depart_date_time, d.dispatch_id,
           d.violation_info, d.comments, NULL::int, d.towing_id, d.dispatch_type_id, d.tow_type,
           w.telephone, d.license_state, t.tcn, u.user_name, d.ticket_number, NULL::int,
           d.wrecker_unit_id, NULL::text, r.description, NULL::text, mk.description,
           md.description, c.description, NULL::int, NULL::int, NULL::text,
           NULL::int, NULL::int, d.other_event, d.unit_id, d.crane_type_id,
           d.tow_rotation_type, d.created_by, coalesce(d.zone_id, 0), d.accept_date_time, d.status_id,
           0, 0, false, d.towed_frm_lat, d.towed_frm_long,
           d.request_date_time, d.unit, d.wrecker_type_id, d.towed_to_id, d.towed_to_other_loc,
           d.officer_name, d.officer_badge, d.created_date, NULL::bool, d.event_id,
           d.crash_id, d.case_id
      FROM dbo.dispatch d
      LEFT JOIN dbo.towing t ON t.towing_id = d.towing_id
      LEFT JOIN dbo.wrecker w ON w.wrecker_id = d.wrecker_id
      LEFT JOIN dbo.storage_lot l ON l.storage_id = d.storage_lot_id
      LEFT JOIN dbo.users u ON u.user_id = d.created_by
      LEFT JOIN dbo.towing_reason r ON r.towing_reason_id = d.tow_reason_id
      LEFT JOIN dbo.make mk ON mk.make_id = d.make_id
      LEFT JOIN dbo.model md ON md.model_id = d.model_id
      LEFT JOIN dbo.color c ON c.color_id = d.color_id
     WHERE d.dispatch_id = $1
$$;

CREATE OR REPLACE FUNCTION dbo.getrejectionreason()
RETURNS TABLE ("Id" int, "Reason" text)
LANGUAGE sql STABLE AS $$
    SELECT id, reason FROM dbo.rejection_reason ORDER BY id
$$;

-- Keeps a status the dispatch got and when: accepted (5), arrived (3) and departed (4) also set
-- the dispatch's time of that step.
CREATE OR REPLACE FUNCTION dbo.set_dispatch_status(dispatch int, status int, at timestamp, reason text, by_whom text)
RETURNS void
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE dbo.dispatch d
       SET status_id = $2,
           accept_date_time = CASE WHEN $2 = 5 THEN $3 ELSE d.accept_date_time END,
           dispatch_arrival_date_time = CASE WHEN $2 = 3 THEN $3 ELSE d.dispatch_arrival_date_time END,
           dispatch_depart_date_time = CASE WHEN $2 = 4 THEN $3 ELSE d.dispatch_depart_date_time END,
           rejection_reason = CASE WHEN $2 = 6 THEN $4 ELSE d.rejection_reason END,
           modified_by = $5, modified_date = now()
     WHERE d.dispatch_id = $1;
    IF NOT FOUND THEN
        RAISE EXCEPTION 'Dispatch % does not exist', $1;
    END IF;
    INSERT INTO dbo.dispatch_status_history (dispatch_id, status_id, status_date, rejection_reason, modified_by)
    VALUES ($1, $2, $3, $4, $5);
END
$$;

CREATE OR REPLACE FUNCTION dbo.savedispatchstatus(dispatchid int, statusid int, date text, modifiedby text)
RETURNS void
LANGUAGE sql AS $$
    SELECT dbo.set_dispatch_status($1, $2, $3::timestamp, NULL, $4)
$$;

CREATE OR REPLACE FUNCTION dbo.getdispatchtimings(dispatchid int)
RETURNS TABLE ("AcceptedDate" text, "ArrivalDate" text, "DepartureDate" text, "RequestDate" text)
LANGUAGE sql STABLE AS $$
    SELECT to_char(accept_date_time, 'MM/DD/YYYY HH24:MI'), to_char(dispatch_arrival_date_time, 'MM/DD/YYYY HH24:MI'),
           to_char(dispatch_depart_date_time, 'MM/DD/YYYY HH24:MI'), to_char(request_date_time, 'MM/DD/YYYY HH24:MI')
      FROM dbo.dispatch WHERE dispatch_id = $1
$$;

CREATE OR REPLACE FUNCTION dbo.getwreckertype()
RETURNS TABLE ("WreckerTypeId" int, "Description" text)
LANGUAGE sql STABLE AS $$
    SELECT wrecker_type_id, description FROM dbo.wrecker_type ORDER BY wrecker_type_id
$$;

CREATE OR REPLACE FUNCTION dbo.gettowedto()
RETURNS TABLE ("TowedToId" int, "Description" text)
LANGUAGE sql STABLE AS $$
    SELECT towed_to_id, description FROM dbo.towed_to ORDER BY towed_to_id
$$;

-- A tow company accepts (5) or rejects (6, with a reason) the latest dispatch of the tow with that
-- TCN; the outputs tell the agency who takes the tow.
CREATE OR REPLACE FUNCTION dbo.spsavedispatchstatus(tcn text, status int, rejectionreason text, externalid text,
    OUT wrecker text, OUT agencyout text, OUT tcguid text, OUT slguid text, OUT recordid text, OUT towedfrom text,
    OUT phone text)
LANGUAGE plpgsql AS $$
DECLARE
    v_dispatch int;
BEGIN
    SELECT d.dispatch_id INTO v_dispatch
      FROM dbo.dispatch d JOIN dbo.towing t ON t.towing_id = d.towing_id
     WHERE t.tcn = $1 ORDER BY d.dispatch_id DESC LIMIT 1;
    IF v_dispatch IS NULL THEN
        RAISE EXCEPTION 'No dispatch has TCN %', $1;
    END IF;
    PERFORM dbo.set_dispatch_status(v_dispatch, $2, now()::timestamp(0), $3, 'tow company');
    UPDATE dbo.dispatch d SET external_id = coalesce($4, d.external_id) WHERE d.dispatch_id = v_dispatch;
    SELECT w.wrecker_name, d.agency_name, w.wrecker_guid, l.lot_guid, d.record_id, d.tow_from, w.telephone
      INTO wrecker, agencyout, tcguid, slguid, recordid, towedfrom, phone
      FROM dbo.dispatch d
      LEFT JOIN dbo.wrecker w ON w.wrecker_id = d.wrecker_id
      LEFT JOIN dbo.storage_lot l ON l.storage_id = d.storage_lot_id
     WHERE d.dispatch_id = v_dispatch;
END
$$;

-- Status of the dispatch that an agency knows by its GUID.
CREATE OR REPLACE FUNCTION dbo.savedispatchstatusbyrecord(agencyguid text, statusid int, date timestamp)
RETURNS void
LANGUAGE plpgsql AS $$
DECLARE
    v_dispatch int;
BEGIN
    SELECT d.dispatch_id INTO v_dispatch FROM dbo.dispatch d WHERE d.agency_guid = $1;
    IF v_dispatch IS NULL THEN
        RAISE EXCEPTION 'No dispatch has agency GUID %', $1;
    END IF;
    PERFORM dbo.set_dispatch_status(v_dispatch, $2, $3, NULL, 'agency');
END
$$;

-- Vehicle data of the agency's dispatch record, by names: known make, model, color and tow company
-- are linked, other names are kept as given. requestid is the dispatch id.
CREATE OR REPLACE FUNCTION dbo.savevehicleinfodispatch(recordnum text, licenseplate text, vin text, state text,
    make text, othermake text, model text, othermodel text, year int, topcolor text, secondcolor text,
    towcompany text, OUT requestid int)
LANGUAGE plpgsql AS $$
DECLARE
    v_make int := (SELECT m.make_id FROM dbo.make m WHERE upper(m.description) = upper($5) LIMIT 1);
    v_model int := (SELECT m.model_id FROM dbo.model m WHERE m.make_id = v_make AND upper(m.description) = upper($7) LIMIT 1);
    v_color int := (SELECT c.color_id FROM dbo.color c WHERE upper(c.description) = upper($10) LIMIT 1);
    v_wrecker int := (SELECT w.wrecker_id FROM dbo.wrecker w WHERE upper(w.wrecker_name) = upper($12) LIMIT 1);
    v_towing int;
BEGIN
    UPDATE dbo.dispatch d
       SET tag_no = $2, vin_num = $3, make_id = v_make, other_make = coalesce($6, CASE WHEN v_make IS NULL THEN $5 END),
           model_id = v_model, other_model = coalesce($8, CASE WHEN v_model IS NULL THEN $7 END), year = $9,
           color_id = v_color, second_color = $11, wrecker_id = coalesce(v_wrecker, d.wrecker_id),
           modified_by = 'agency', modified_date = now()
     WHERE d.record_id = $1
    RETURNING d.dispatch_id, d.towing_id INTO requestid, v_towing;
    IF requestid IS NULL THEN
        RAISE EXCEPTION 'No dispatch has record %', $1;
    END IF;
    UPDATE dbo.towing t
       SET tag = $2, vin = $3, lic_state = $4, make_id = v_make, model_id = v_model, year_of_make = $9,
           color_id = v_color, wrecker_id = coalesce(v_wrecker, t.wrecker_id)
     WHERE t.towing_id = v_towing;
END
$$;

-- A dispatch of an agency's system with its tow; names are looked up, unknown ones kept as text.
-- Answers the record number, the tow's id and the GUID the agency keeps for the dispatch.
CREATE OR REPLACE FUNCTION dbo.savedispatchtow(towcompanyrecordid text, dispatchstatusid int, towcompanyname text,
    towreasonname text, towlocationtypename text, wreckertypename text, towedfromlocation text, towedtoname text,
    impoundlotname text, towedtootherloc text, username text, userfirstname text, userlastname text, unitnum text,
    eventnum text, crashnum text, casenum text, officername text, officerbadge text, licenseplate text, vin text,
    makename text, modelname text, unknownmake text, unknownmodel text, topcolorname text, secondcolorname text,
    towedfromlat text, towedfromlong text, dispatcharrivaldatetime timestamp, dispatchdepartdatetime timestamp,
    acceptdate timestamp, createddate timestamp, deleteflag int, year int, licensestatename text, statelicnum text,
    vsfnum text, initiatedby text, agencyname text, towedtolat text, towedtolong text, requestername text,
    requesteremail text, requesterph text, zonename text, externalid text,
    OUT dispatchrecordid text, OUT towingid int, OUT towguid text)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE
    v_id int := nextval(pg_get_serial_sequence('dbo.dispatch', 'dispatch_id'));
    v_status int := coalesce(nullif(dispatchstatusid, 0), 1);
    v_make int := (SELECT m.make_id FROM dbo.make m WHERE upper(m.description) = upper(makename) LIMIT 1);
    v_model int := (SELECT m.model_id FROM dbo.model m WHERE m.make_id = v_make AND upper(m.description) = upper(modelname) LIMIT 1);
    v_color int := (SELECT c.color_id FROM dbo.color c WHERE upper(c.description) = upper(topcolorname) LIMIT 1);
    v_reason int := (SELECT r.towing_reason_id FROM dbo.towing_reason r WHERE upper(r.description) = upper(towreasonname) LIMIT 1);
    v_wrecker int := (SELECT w.wrecker_id FROM dbo.wrecker w WHERE upper(w.wrecker_name) = upper(towcompanyname) LIMIT 1);
    v_type int := (SELECT w.wrecker_type_id FROM dbo.wrecker_type w WHERE upper(w.description) = upper(wreckertypename) LIMIT 1);
    v_to int := (SELECT w.towed_to_id FROM dbo.towed_to w WHERE upper(w.description) = upper(towedtoname) LIMIT 1);
    v_lot int := (SELECT l.storage_id FROM dbo.storage_lot l WHERE upper(l.location_name) = upper(impoundlotname) LIMIT 1);
    v_zone int := (SELECT z.zone_id FROM dbo.zone z WHERE upper(z.zone_name) = upper(zonename) LIMIT 1);
    v_user int := (SELECT u.user_id FROM dbo.users u WHERE lower(u.user_name) = lower(username) LIMIT 1);
BEGIN
    INSERT INTO dbo.towing AS t (tcn, tag, lic_state, vin, year_of_make, make_id, model_id, color_id, storage_status_id,
           towing_reason_id, wrecker_id, storage_id, towed_from, tow_date, event_id, crash_id, case_id, created_by)
    VALUES (dbo.new_tcn(), licenseplate, licensestatename, vin, year, v_make, v_model, v_color, 1, v_reason, v_wrecker,
           v_lot, towedfromlocation, coalesce(createddate, now()), eventnum, crashnum, casenum, v_user)
    RETURNING t.towing_id INTO towingid;
    dispatchrecordid := 'R' || to_char(now(), 'YY') || lpad(v_id::text, 6, '0');
    INSERT INTO dbo.dispatch AS d (dispatch_id, towing_id, record_id, external_id, tow_company_record_id, status_id,
           zone_id, tow_rotation_type, wrecker_id, wrecker_type_id, tow_reason_id, tag_no, vin_num, year, make_id,
           model_id, color_id, other_make, other_model, second_color, tow_from, tow_to, towed_to_id, towed_to_other_loc,
           towed_location_type, storage_lot_id, towed_frm_lat, towed_frm_long, towed_to_lat, towed_to_long,
           dispatch_type_id, request_date_time, accept_date_time, dispatch_arrival_date_time,
           dispatch_depart_date_time, unit, officer_name, officer_badge, event_id, crash_id, case_id, agency_name,
           initiated_by, requester_name, requester_email, requester_phone, state_lic_num, vsf_num, delete_flag,
           created_by, created_date)
    VALUES (v_id, towingid, dispatchrecordid, externalid, towcompanyrecordid, v_status, v_zone, 'M', v_wrecker, v_type,
           v_reason, licenseplate, vin, year, v_make, v_model, v_color, coalesce(unknownmake, CASE WHEN v_make IS NULL THEN makename END),
           coalesce(unknownmodel, CASE WHEN v_model IS NULL THEN modelname END), secondcolorname, towedfromlocation,
           coalesce(impoundlotname, towedtoname), v_to, towedtootherloc, towlocationtypename, v_lot, towedfromlat,
           towedfromlong, towedtolat, towedtolong, 2, coalesce(createddate, now()), acceptdate,
           dispatcharrivaldatetime, dispatchdepartdatetime, unitnum, officername, officerbadge, eventnum, crashnum,
           casenum, agencyname, initiatedby, requestername, requesteremail, requesterph, statelicnum, vsfnum,
           coalesce(deleteflag, 0) = 1, v_user, coalesce(createddate, now()))
    RETURNING d.agency_guid INTO towguid;
    INSERT INTO dbo.dispatch_status_history (dispatch_id, status_id, status_date, modified_by)
    VALUES (v_id, v_status, now(), coalesce(username, agencyname));
END
$$;

-- A tow sent by a tow company's system: towingid 0 or NULL makes a new tow and its dispatch
-- record, else the tow and its record are updated. Answers the tow's id and record number.
CREATE OR REPLACE FUNCTION dbo.wtsavetowingdetails(towingid int, storagestatusid int, vehicletypename text,
    record_id text, externalid text, officername text, unitnum text, vin text, licenseplate text, statename text,
    registrationyear text, registrationmonth text, year text, makename text, modelname text, topcolorname text,
    secondcolorname text, isstolen bool, keysinvehicle bool, mileage text, username text, userfirstname text,
    userlastname text, towedfromaddress text, otherstorage text, storagelotname text, officer_badge text,
    towtypename text, towreasonname text, towcompanyname text, driverfirstname text, driverlastname text,
    stylename text, towedfromlat text, towedfromlong text, towedlocationtypename text, officerbadge text,
    wreckertypename text, towedtoname text, towedtootherloc text, eventnum text, crashnum text, casenum text,
    wreckerinvoicenum text, unknownmake text, unknownmodel text, keysinveh int, vehicletoweddatetime text,
    deliveryarrivaldatetime text, deliverydeparturedatetime text, acceptdatetime text, vehiclereceiveddatetime text,
    statelicnum text, vsfnum text, extralaborfee bool, extradistancefee bool, ismileageexceeds bool,
    isnotactualmileage bool, issalvage bool, isnonrepairable bool, isflooddamaged bool, notificationdatetime text,
    noplate bool, novin bool, towtrucklicenseplate text, space text, city text, state text, zip text, wtguid text,
    OUT towid int, OUT recordid text)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE
    v_year int := nullif(year, '')::int;
    v_status int := coalesce(nullif(storagestatusid, 0), 1);
    v_make int := (SELECT m.make_id FROM dbo.make m WHERE upper(m.description) = upper(makename) LIMIT 1);
    v_model int := (SELECT m.model_id FROM dbo.model m WHERE m.make_id = v_make AND upper(m.description) = upper(modelname) LIMIT 1);
    v_color int := (SELECT c.color_id FROM dbo.color c WHERE upper(c.description) = upper(topcolorname) LIMIT 1);
    v_reason int := (SELECT r.towing_reason_id FROM dbo.towing_reason r WHERE upper(r.description) = upper(towreasonname) LIMIT 1);
    v_wrecker int := (SELECT w.wrecker_id FROM dbo.wrecker w WHERE upper(w.wrecker_name) = upper(towcompanyname) LIMIT 1);
    v_type int := (SELECT w.wrecker_type_id FROM dbo.wrecker_type w WHERE upper(w.description) = upper(wreckertypename) LIMIT 1);
    v_to int := (SELECT w.towed_to_id FROM dbo.towed_to w WHERE upper(w.description) = upper(towedtoname) LIMIT 1);
    v_lot int := (SELECT l.storage_id FROM dbo.storage_lot l WHERE upper(l.location_name) = upper(storagelotname) LIMIT 1);
    v_user int := (SELECT u.user_id FROM dbo.users u WHERE lower(u.user_name) = lower(username) LIMIT 1);
    v_towed timestamp := nullif(vehicletoweddatetime, '')::timestamp;
    v_received timestamp := nullif(vehiclereceiveddatetime, '')::timestamp;
    v_id int;
BEGIN
    UPDATE dbo.towing t
       SET storage_status_id = v_status, tag = licenseplate, lic_state = statename, vin = vin, year_of_make = v_year,
           make_id = v_make, model_id = v_model, color_id = v_color, towing_reason_id = v_reason,
           wrecker_id = v_wrecker, storage_id = v_lot, towed_from = towedfromaddress,
           tow_date = coalesce(v_towed, t.tow_date), received_date = v_received, event_id = eventnum,
           crash_id = crashnum, case_id = casenum
     WHERE t.towing_id = towingid
    RETURNING t.towing_id INTO towid;
    IF towid IS NULL THEN
        INSERT INTO dbo.towing AS t (tcn, tag, lic_state, vin, year_of_make, make_id, model_id, color_id,
               storage_status_id, towing_reason_id, wrecker_id, storage_id, towed_from, tow_date, received_date,
               event_id, crash_id, case_id, created_by)
        VALUES (dbo.new_tcn(), licenseplate, statename, vin, v_year, v_make, v_model, v_color, v_status, v_reason,
               v_wrecker, v_lot, towedfromaddress, coalesce(v_towed, now()), v_received, eventnum, crashnum, casenum,
               v_user)
        RETURNING t.towing_id INTO towid;
    END IF;
    SELECT d.dispatch_id, d.record_id INTO v_id, recordid FROM dbo.dispatch d WHERE d.towing_id = towid
     ORDER BY d.dispatch_id DESC LIMIT 1;
    IF v_id IS NULL THEN
        v_id := nextval(pg_get_serial_sequence('dbo.dispatch', 'dispatch_id'));
        recordid := coalesce(nullif(record_id, ''), 'R' || to_char(now(), 'YY') || lpad(v_id::text, 6, '0'));
        INSERT INTO dbo.dispatch (dispatch_id, towing_id, record_id, status_id, tow_rotation_type, dispatch_type_id,
               delete_flag, created_by)
        VALUES (v_id, towid, recordid, 7, 'M', 2, false, v_user);
    END IF;
    UPDATE dbo.dispatch d
       SET external_id = externalid, agency_guid = coalesce(nullif(wtguid, ''), d.agency_guid), wrecker_id = v_wrecker,
           wrecker_type_id = v_type, tow_reason_id = v_reason, tag_no = licenseplate, vin_num = vin, year = v_year,
           make_id = v_make, model_id = v_model, color_id = v_color, other_make = unknownmake,
           other_model = unknownmodel, second_color = secondcolorname, tow_from = towedfromaddress,
           tow_to = coalesce(storagelotname, otherstorage), towed_to_id = v_to, towed_to_other_loc = towedtootherloc,
           towed_location_type = towedlocationtypename, storage_lot_id = v_lot, towed_frm_lat = towedfromlat,
           towed_frm_long = towedfromlong, unit = unitnum, officer_name = officername,
           officer_badge = coalesce(officerbadge, officer_badge), event_id = eventnum, crash_id = crashnum,
           case_id = casenum, ticket_number = wreckerinvoicenum,
           accept_date_time = nullif(acceptdatetime, '')::timestamp,
           delivery_arrival_date_time = nullif(deliveryarrivaldatetime, '')::timestamp,
           delivery_depart_date_time = nullif(deliverydeparturedatetime, '')::timestamp,
           state_lic_num = statelicnum, vsf_num = vsfnum, modified_by = username, modified_date = now()
     WHERE d.dispatch_id = v_id;
END
$$;

-- The tow's TCN barcode image.
CREATE OR REPLACE FUNCTION dbo.save_tcnbarcode(towingid int, barcode bytea)
RETURNS void
LANGUAGE sql AS $$
    UPDATE dbo.towing SET barcode = $2 WHERE towing_id = $1
$$;

-- A dispatched tow as CAD needs it. Its CAD unit status follows the last event CAD accepted:
-- NEWTOW assigned (1), RELOCTOW transport (2), CLOSETOW closed (3); none before the first. A request
-- of no event type leaves it as it is. The CAD reason and unit are the tow reason's and the wrecker unit's.
CREATE OR REPLACE FUNCTION dbo.mob_sp_get_dispatchtow(towingid int)
RETURNS TABLE ("Towing_Id" int, "TCN" text, "Tow_Date" text, "TAG" text, "VIN" text, "Make_Id" int, "Model_Id" int,
    "Color_Id" int, "Towed_From" text, "Storage_Id" int, "Section_Id" int, "Row_Id" int, "Space_Id" int, "Status" text,
    "Year" text, "Other_Storage" text, "Unit_Num" text, "comments" text, "Tow_Reason_Id" int, "Tow_To" text,
    "unit_id" int, "cadunit" text, "cadreason" text, "MakeName" text, "ModelName" text, "UnitStatusName" text,
    "unitId" int)
LANGUAGE sql STABLE AS $$
    SELECT t.towing_id, t.tcn, to_char(t.tow_date, 'MM/DD/YYYY HH24:MI'), t.tag, t.vin, t.make_id, t.model_id,
           t.color_id, t.towed_from, coalesce(t.storage_id, 0), r.section_id, p.row_id, t.space_id,
           upper(s.description), t.year_of_make::text, NULL::text, d.unit, d.comments, t.towing_reason_id,
           coalesce(d.tow_to, l.location_name), d.unit_id, coalesce(nullif(d.unit, ''), wu.cad_unit), tr.cad_reason,
           mk.description, md.description,
           CASE cad.event_type_code WHEN 'NEWTOW' THEN 'ASSIGNED' WHEN 'RELOCTOW' THEN 'TRANSPORT'
                WHEN 'CLOSETOW' THEN 'CLOSED' WHEN 'UPDATECLOSETOW' THEN 'CLOSED' END,
           CASE cad.event_type_code WHEN 'NEWTOW' THEN 1 WHEN 'RELOCTOW' THEN 2
                WHEN 'CLOSETOW' THEN 3 WHEN 'UPDATECLOSETOW' THEN 3 END
      FROM dbo.towing t
      LEFT JOIN LATERAL (SELECT * FROM dbo.dispatch x WHERE x.towing_id = t.towing_id
                          ORDER BY x.dispatch_id DESC LIMIT 1) d ON true
      LEFT JOIN LATERAL (SELECT c.event_type_code FROM dbo.cad_log c
                          WHERE c.towing_id = t.towing_id AND c.status_code = 'SUCCESS'
                            AND nullif(c.event_type_code, '') IS NOT NULL
                          ORDER BY c.cad_log_id DESC LIMIT 1) cad ON true
      LEFT JOIN dbo.storage_status s ON s.status_id = t.storage_status_id
      LEFT JOIN dbo.row_space p ON p.space_id = t.space_id
      LEFT JOIN dbo.section_row r ON r.row_id = p.row_id
      LEFT JOIN dbo.storage_lot l ON l.storage_id = t.storage_id
      LEFT JOIN dbo.make mk ON mk.make_id = t.make_id
      LEFT JOIN dbo.model md ON md.model_id = t.model_id
      LEFT JOIN dbo.towing_reason tr ON tr.towing_reason_id = t.towing_reason_id
      LEFT JOIN dbo.wrecker_unit wu ON wu.unit_id = coalesce(d.wrecker_unit_id, d.unit_id)
     WHERE t.towing_id = $1
$$;

-- CAD's answer to a request, once CAD has answered (status code set).
CREATE OR REPLACE FUNCTION dbo.mob_cad_get_cadresponse(cadlogid int)
RETURNS TABLE ("TowingId" int, "EventTypeCode" text, "CADResponseMessage" text, "CreatedDate" timestamp,
    "UpdateStstus" bool, "TCN" text, "StatusCode" text, "OwnerName" text, "OwnerAddress" text, "OwnerCity" text,
    "OwnerState" text, "OwnerZip" text, "LienName" text, "LienAddress" text, "LienCity" text, "LienState" text,
    "LienZip" text, "Stolen" text, "Insurance" text, "ReferenceId" text, "CADLogId" int, "CreatedBy" int,
    "ModifiedBy" int, "ModifiedDate" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT c.towing_id, c.event_type_code, c.cad_response_message, c.created_date, c.update_status, c.tcn,
           c.status_code, NULL::text, NULL::text, NULL::text, NULL::text, NULL::text, NULL::text, NULL::text,
           NULL::text, NULL::text, NULL::text, NULL::text, NULL::text, c.reference_id, c.cad_log_id, c.created_by,
           c.modified_by, c.modified_date
      FROM dbo.cad_log c
     WHERE c.cad_log_id = $1 AND c.status_code IS NOT NULL
$$;

-- Called by the CAD stand-in (stubs/BizTalkCad), not by the site: logs a request to CAD and CAD's
-- answer (SUCCESS and the tow's TCN); answers the request's id.
CREATE OR REPLACE FUNCTION dbo.cad_accept_request(towid int, eventtypecode text, tcn text, userid int, request text)
RETURNS int
LANGUAGE sql AS $$
    INSERT INTO dbo.cad_log (towing_id, event_type_code, request, status_code, cad_response_message, tcn,
           update_status, reference_id, created_by, modified_date)
    SELECT $1, $2, $5, 'SUCCESS', 'Event ' || coalesce($2, '') || ' accepted',
           coalesce(nullif($3, ''), (SELECT t.tcn FROM dbo.towing t WHERE t.towing_id = $1)), true,
           'CAD' || to_char(now(), 'YYMMDDHH24MISS'), $4, now()
    RETURNING cad_log_id
$$;
