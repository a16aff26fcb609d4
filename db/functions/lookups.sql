-- Procedures of the lookups, the yard places of a tow and its damages (one function a procedure).

CREATE OR REPLACE FUNCTION dbo.fi_color()
RETURNS TABLE ("Color_Id" int, "Description" text)
LANGUAGE sql STABLE AS $$
    SELECT color_id, description FROM dbo.color ORDER BY description
$$;

CREATE OR REPLACE FUNCTION dbo.fi_make()
RETURNS TABLE ("Make_Id" int, "Description" text)
LANGUAGE sql STABLE AS $$
    SELECT make_id, description FROM dbo.make ORDER BY description
$$;

-- The models of one make.
CREATE OR REPLACE FUNCTION dbo.fi_model(makeid int)
RETURNS TABLE ("Model_Id" int, "Description" text)
LANGUAGE sql STABLE AS $$
    SELECT m.model_id, m.description FROM dbo.model m WHERE m.make_id = $1 ORDER BY m.description
$$;

-- The states of one country.
CREATE OR REPLACE FUNCTION dbo.fi_states(countryid int)
RETURNS TABLE ("State_Id" int, "State_Name" text)
LANGUAGE sql STABLE AS $$
    SELECT s.state_id, s.state_name FROM dbo.state s WHERE s.country_id = $1 ORDER BY s.state_name
$$;

-- The active users holding one role (the crane operators when the role is the operators').
CREATE OR REPLACE FUNCTION dbo.fi_craneoperaters(roleid int)
RETURNS TABLE ("USER_ID" int, "User_Full_Name" text, "User_First_Last_Name" text)
LANGUAGE sql STABLE AS $$
    SELECT u.user_id, concat_ws(', ', u.last_name, u.first_name), concat_ws(' ', u.first_name, u.last_name)
      FROM dbo.users u
     WHERE u.role_id = $1 AND u.is_active
     ORDER BY u.last_name, u.first_name
$$;

CREATE OR REPLACE FUNCTION dbo.fi_cranetypes()
RETURNS TABLE ("Crane_Type_Id" int, "Description" text)
LANGUAGE sql STABLE AS $$
    SELECT crane_type_id, description FROM dbo.crane_type WHERE NOT delete_flag ORDER BY description
$$;

CREATE OR REPLACE FUNCTION dbo.fi_units()
RETURNS TABLE ("Unit_id" int, "Unit_Name" text, "CADUnit" text)
LANGUAGE sql STABLE AS $$
    SELECT unit_id, unit_name, cad_unit FROM dbo.wrecker_unit ORDER BY unit_name
$$;

CREATE OR REPLACE FUNCTION dbo.fi_parts()
RETURNS TABLE ("PartId" int, "Description" text)
LANGUAGE sql STABLE AS $$
    SELECT part_id, description FROM dbo.vehicle_part ORDER BY description
$$;

CREATE OR REPLACE FUNCTION dbo.fi_specialevent()
RETURNS TABLE ("Special_Event_Id" int, "Description" text)
LANGUAGE sql STABLE AS $$
    SELECT special_event_id, description FROM dbo.special_event ORDER BY description
$$;

CREATE OR REPLACE FUNCTION dbo.mob_select_storage_status()
RETURNS TABLE ("Status_id" int, "Description" text)
LANGUAGE sql STABLE AS $$
    SELECT status_id, description FROM dbo.storage_status ORDER BY status_id
$$;

-- The waive reasons: all of them for id 0 (or none given), else that one.
CREATE OR REPLACE FUNCTION dbo.get_waivereason(waivereason_id int DEFAULT NULL)
RETURNS TABLE ("WaiveReason_Id" int, "Description" text)
LANGUAGE sql STABLE AS $$
    SELECT w.waive_reason_id, w.description
      FROM dbo.waive_reason w
     WHERE coalesce($1, 0) = 0 OR w.waive_reason_id = $1
     ORDER BY w.description
$$;

CREATE OR REPLACE FUNCTION dbo.gettickettypes()
RETURNS TABLE ("TicketTypeId" int, "Description" text)
LANGUAGE sql STABLE AS $$
    SELECT ticket_type_id, description FROM dbo.ticket_type ORDER BY description
$$;

-- The latest tow record holding this VIN; no row for a VIN that no tow has.
CREATE OR REPLACE FUNCTION dbo.mob_checkvin(vin_num text)
RETURNS TABLE ("Make_Id" int, "Model_Id" int, "Year" text, "Message" text, "TCN" text, "VIN" text,
               "LicPlateNum" text)
LANGUAGE sql STABLE AS $$
    SELECT t.make_id, coalesce(t.model_id, 0), t.year_of_make::text, 'VIN already exists', t.tcn, t.vin, t.tag
      FROM dbo.towing t
     WHERE upper(t.vin) = upper(trim($1))
     ORDER BY t.towing_id DESC
     LIMIT 1
$$;

-- The application switches; the first is the DMV lookup's.
CREATE OR REPLACE FUNCTION dbo.getconfigdetails()
RETURNS TABLE ("Name" text, "Value" text, "isMobileActive" bool, "isWebActive" bool)
LANGUAGE sql STABLE AS $$
    SELECT name, value, is_mobile_active, is_web_active FROM dbo.config_detail ORDER BY config_id
$$;

CREATE OR REPLACE FUNCTION dbo.fi_towingreasons()
RETURNS TABLE ("Towing_Reason_Id" int, "Description" text, "TowModuleCode" text, "CADReason" text,
               "CategoryId" int)
LANGUAGE sql STABLE AS $$
    SELECT towing_reason_id, description, tow_module_code, cad_reason, category_id
      FROM dbo.towing_reason ORDER BY description
$$;

-- The lot, section, row and space where the tow stands; no row for an unknown tow.
CREATE OR REPLACE FUNCTION dbo.fi_currenttowloc(towing_id int)
RETURNS TABLE ("StorageLot" text, "Section" text, "Row" text, "Space" text, "Towing_Id" int, "StatusId" int,
               "Message" text)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(l.location_name, ''), coalesce(s.section_name, ''), coalesce(r.row_name, ''),
           coalesce(p.space_name, ''), t.towing_id, 1, 'Success'
      FROM dbo.towing t
      LEFT JOIN dbo.row_space p ON p.space_id = t.space_id
      LEFT JOIN dbo.section_row r ON r.row_id = p.row_id
      LEFT JOIN dbo.storage_section s ON s.section_id = r.section_id
      LEFT JOIN dbo.storage_lot l ON l.storage_id = coalesce(s.storage_id, t.storage_id)
     WHERE t.towing_id = $1
$$;

-- Parks the tow in the space (freeing the space it held) and answers its new place. An unknown
-- tow or space, or a space another tow holds, answers one row with StatusId 0 and the reason.
CREATE OR REPLACE FUNCTION dbo.fi_savespace(towing_id int, space_id int)
RETURNS TABLE ("StorageLot" text, "Section" text, "Row" text, "Space" text, "Towing_Id" int, "StatusId" int,
               "Message" text)
LANGUAGE plpgsql AS $$
DECLARE
    holder int;
    lot int;
BEGIN
    SELECT p.towing_id, s.storage_id INTO holder, lot
      FROM dbo.row_space p
      JOIN dbo.section_row r ON r.row_id = p.row_id
      JOIN dbo.storage_section s ON s.section_id = r.section_id
     WHERE p.space_id = $2;
    IF lot IS NULL OR NOT EXISTS (SELECT 1 FROM dbo.towing t WHERE t.towing_id = $1) THEN
        RETURN QUERY SELECT ''::text, ''::text, ''::text, ''::text, coalesce($1, 0), 0, 'No Record Found'::text;
        RETURN;
    END IF;
    IF holder IS NOT NULL AND holder <> $1 THEN
        RETURN QUERY SELECT ''::text, ''::text, ''::text, ''::text, $1, 0, 'Space is occupied'::text;
        RETURN;
    END IF;
    UPDATE dbo.row_space p SET towing_id = NULL WHERE p.towing_id = $1 AND p.space_id <> $2;
    UPDATE dbo.row_space p SET towing_id = $1 WHERE p.space_id = $2;
    UPDATE dbo.towing t SET space_id = $2, storage_id = lot WHERE t.towing_id = $1;
    RETURN QUERY SELECT * FROM dbo.fi_currenttowloc($1);
END
$$;

CREATE OR REPLACE FUNCTION dbo.fi_damagetypes()
RETURNS TABLE ("DamageId" int, "Description" text)
LANGUAGE sql STABLE AS $$
    SELECT damage_id, description FROM dbo.damage_type ORDER BY description
$$;

-- The damages noted on one tow.
CREATE OR REPLACE FUNCTION dbo.fi_damagedetails(towingid int)
RETURNS TABLE ("DamageNotedId" int, "TowingId" int, "DamageId" int, "PartId" int)
LANGUAGE sql STABLE AS $$
    SELECT d.damage_noted_id, d.towing_id, d.damage_id, d.part_id
      FROM dbo.damage_noted d
     WHERE d.towing_id = $1
     ORDER BY d.damage_noted_id
$$;

-- Notes one damage on a tow; the same damage on the same part is noted once.
CREATE OR REPLACE FUNCTION dbo.fi_savedamages(towingid int, damageid int, partid int, userid int)
RETURNS void
LANGUAGE sql AS $$
    INSERT INTO dbo.damage_noted (towing_id, damage_id, part_id, created_by)
    VALUES ($1, $2, $3, $4)
    ON CONFLICT (towing_id, damage_id, part_id) DO NOTHING
$$;
