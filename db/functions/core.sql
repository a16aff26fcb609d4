-- Procedures of the tow records, storage lots and users (one function a procedure).

-- Tows dispatched to the lot and not yet received into it.
CREATE OR REPLACE FUNCTION dbo.fi_incomingtows()
RETURNS TABLE ("Towing_Id" int, "TAG" text, "Make" text, "Model" text, "Color" text, "Tow_Date" text,
               "VIN" text, "TCN" text, "Status" text, "Tow_Reason" text, "Created_Name" text, "Space_Id" text,
               "Created_Date" text, "WreckerName" text, "Storage_Location" text, "Towed_From" text,
               "event_Id" text, "crash_Id" text, "case_Id" text)
LANGUAGE sql STABLE AS $$
    SELECT t.towing_id, t.tag, mk.description, md.description, c.description,
           to_char(t.tow_date, 'MM/DD/YYYY HH24:MI'), t.vin, t.tcn, s.description, r.description,
           trim(concat(u.first_name, ' ', u.last_name)), t.space_id::text,
           to_char(t.created_date, 'MM/DD/YYYY HH24:MI'), w.wrecker_name, l.location_name, t.towed_from,
           t.event_id, t.crash_id, t.case_id
      FROM dbo.towing t
      LEFT JOIN dbo.make mk ON mk.make_id = t.make_id
      LEFT JOIN dbo.model md ON md.model_id = t.model_id
      LEFT JOIN dbo.color c ON c.color_id = t.color_id
      LEFT JOIN dbo.storage_status s ON s.status_id = t.storage_status_id
      LEFT JOIN dbo.towing_reason r ON r.towing_reason_id = t.towing_reason_id
      LEFT JOIN dbo.users u ON u.user_id = t.created_by
      LEFT JOIN dbo.wrecker w ON w.wrecker_id = t.wrecker_id
      LEFT JOIN dbo.storage_lot l ON l.storage_id = t.storage_id
     WHERE t.received_date IS NULL AND t.released_date IS NULL AND t.storage_status_id = 1
     ORDER BY t.tow_date DESC, t.towing_id DESC
$$;

CREATE OR REPLACE FUNCTION dbo.fi_storagelots()
RETURNS TABLE ("Storage_Id" int, "Location_Name" text)
LANGUAGE sql STABLE AS $$
    SELECT storage_id, location_name FROM dbo.storage_lot WHERE is_active ORDER BY location_name
$$;

-- Sections of a lot: all of them when select_all is 1, else those with a free space or
-- holding the tow.
CREATE OR REPLACE FUNCTION dbo.fi_lotsection(storage_lot int, towing_id int, select_all int)
RETURNS TABLE ("Section_Id" int, "Section_Name" text)
LANGUAGE sql STABLE AS $$
    SELECT s.section_id, s.section_name
      FROM dbo.storage_section s
     WHERE s.storage_id = $1
       AND ($3 = 1 OR EXISTS (SELECT 1 FROM dbo.section_row r JOIN dbo.row_space p ON p.row_id = r.row_id
                               WHERE r.section_id = s.section_id AND (p.towing_id IS NULL OR p.towing_id = $2)))
     ORDER BY s.section_name
$$;

-- Rows of a section of the lot, with the same meaning of select_all.
CREATE OR REPLACE FUNCTION dbo.fi_lotrow(storage_id int, section_id int, select_all int)
RETURNS TABLE ("Row_Id" int, "Row_Name" text)
LANGUAGE sql STABLE AS $$
    SELECT r.row_id, r.row_name
      FROM dbo.section_row r
      JOIN dbo.storage_section s ON s.section_id = r.section_id
     WHERE s.storage_id = $1 AND r.section_id = $2
       AND ($3 = 1 OR EXISTS (SELECT 1 FROM dbo.row_space p WHERE p.row_id = r.row_id AND p.towing_id IS NULL))
     ORDER BY r.row_name
$$;

-- The active user of that name; the caller checks the password against the stored hash.
CREATE OR REPLACE FUNCTION dbo.fi_validateusers("user" text, password text, pin_id int)
RETURNS TABLE ("UserId" int, "RoleId" int, "Message" text, "Password" text, "Pin" int, "UserName" text,
               "WreckerId" int)
LANGUAGE sql STABLE AS $$
    SELECT u.user_id, u.role_id, 'Success', u.password, u.pin, u.user_name, u.wrecker_id
      FROM dbo.users u
     WHERE lower(u.user_name) = lower($1) AND u.is_active
$$;

-- Saves a tow sent by another system: the record of that system and reference is updated, or a
-- new one is made. towidout is the record's id.
CREATE OR REPLACE FUNCTION dbo.savetow(licenseplate text, referenceid int, systemid int, storagestatus text,
    licstate text, vin text, year int, make text, othermake text, model text, othermodel text, style text,
    otherstyle text, vehicletype text, othervehicletype text, storagelot text, otherstoragelot text,
    towcompany text, recordtype text, toweddate text, receiveddate text, releaseddate text, towingid int,
    OUT towidout int)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE dbo.tms_tow t
       SET towing_id = coalesce($23, t.towing_id), license_plate = $1, storage_status = $4, lic_state = $5,
           vin = $6, year_of_make = $7, make = $8, other_make = $9, model = $10, other_model = $11,
           style = $12, other_style = $13, vehicle_type = $14, other_vehicle_type = $15, storage_lot = $16,
           other_storage_lot = $17, tow_company = $18, record_type = $19, towed_date = $20::timestamp,
           received_date = $21::timestamp, released_date = $22::timestamp
     WHERE t.system_id = $3 AND t.reference_id = $2
    RETURNING t.tow_id INTO towidout;
    IF towidout IS NULL THEN
        INSERT INTO dbo.tms_tow (towing_id, system_id, reference_id, license_plate, storage_status, lic_state,
               vin, year_of_make, make, other_make, model, other_model, style, other_style, vehicle_type,
               other_vehicle_type, storage_lot, other_storage_lot, tow_company, record_type, towed_date,
               received_date, released_date)
        VALUES ($23, $3, $2, $1, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19,
               $20::timestamp, $21::timestamp, $22::timestamp)
        RETURNING tow_id INTO towidout;
    END IF;
END
$$;

-- Pushes a tow's storage status to the system that sent it.
CREATE OR REPLACE FUNCTION dbo.updatetowingstatus(towingid int, status int, systemid int, date text)
RETURNS void
LANGUAGE sql AS $$
    UPDATE dbo.tms_tow SET status_id = $2, status_date = $4::timestamp WHERE towing_id = $1 AND system_id = $3
$$;
