-- Lookup rows, users, lots and tows that the site's routes and the tests need.
INSERT INTO dbo.storage_status VALUES (1, 'Dispatched'), (2, 'Received'), (3, 'Released'), (4, 'On Auction'), (5, 'Sold');
INSERT INTO dbo.make (description) VALUES ('FORD'), ('TOYOTA');
INSERT INTO dbo.model (make_id, description) VALUES (1, 'F150'), (1, 'FOCUS'), (2, 'CAMRY');
INSERT INTO dbo.color (description) VALUES ('BLACK'), ('WHITE'), ('RED');
INSERT INTO dbo.towing_reason (description) VALUES ('ACCIDENT'), ('ABANDONED'), ('ILLEGALLY PARKED');
INSERT INTO dbo.wrecker (wrecker_name) VALUES ('ACE TOWING');
-- password Tow#2026
INSERT INTO dbo.users (user_name, password, pin, role_id, wrecker_id, first_name, last_name)
VALUES ('lotclerk', 'AAABAgMEBQYHCAkKCwwNDg8Ny5MctOp1Pvx95MHT51+idJCMjsMro5jO+zjg6pdUOg==', 1234, 2, 1, 'Lot', 'Clerk');
INSERT INTO dbo.storage_lot (location_name) VALUES ('NORTH LOT'), ('SOUTH LOT');
INSERT INTO dbo.storage_section (storage_id, section_name) VALUES (1, 'A'), (1, 'B'), (2, 'A');
INSERT INTO dbo.section_row (section_id, row_name) VALUES (1, 'A1'), (1, 'A2'), (2, 'B1'), (3, 'A1');
INSERT INTO dbo.row_space (row_id, space_name) VALUES (1, 'A1-01'), (1, 'A1-02'), (2, 'A2-01'), (3, 'B1-01'), (4, 'A1-01');
INSERT INTO dbo.towing (tcn, tag, lic_state, vin, year_of_make, make_id, model_id, color_id, storage_status_id,
       towing_reason_id, wrecker_id, storage_id, towed_from, tow_date, created_by)
VALUES ('T26000001', 'ABC1234', 'NY', '1FTFW1ET5DFC10312', 2013, 1, 1, 1, 1, 1, 1, 1, '100 MAIN ST',
        '2026-12-01 08:30', 1);

-- Lookups, yard places and damages
INSERT INTO dbo.make (description) VALUES ('HONDA');
UPDATE dbo.towing_reason SET tow_module_code = 'ACC', cad_reason = 'ACCIDENT TOW', category_id = 1 WHERE description = 'ACCIDENT';
UPDATE dbo.towing_reason SET tow_module_code = 'ABD', cad_reason = 'ABANDONED VEHICLE', category_id = 2 WHERE description = 'ABANDONED';
UPDATE dbo.towing_reason SET tow_module_code = 'ILP', cad_reason = 'PARKING VIOLATION', category_id = 2 WHERE description = 'ILLEGALLY PARKED';
INSERT INTO dbo.country (country_name) VALUES ('UNITED STATES');
INSERT INTO dbo.state (country_id, state_code, state_name) VALUES (1, 'NY', 'NEW YORK'), (1, 'NJ', 'NEW JERSEY');
INSERT INTO dbo.crane_type (description) VALUES ('FLATBED'), ('WHEEL LIFT');
INSERT INTO dbo.wrecker_unit (unit_name, cad_unit) VALUES ('TRUCK 7', 'ACE07');
INSERT INTO dbo.vehicle_part (description) VALUES ('FRONT BUMPER'), ('HOOD'), ('REAR BUMPER');
INSERT INTO dbo.special_event (description) VALUES ('CITY MARATHON');
INSERT INTO dbo.waive_reason (description) VALUES ('OWNER HARDSHIP'), ('TOWED IN ERROR');
INSERT INTO dbo.ticket_type (description) VALUES ('MOVING VIOLATION'), ('PARKING');
INSERT INTO dbo.config_detail (name, value, is_mobile_active, is_web_active) VALUES ('DMVLookup', 'ON', true, false);
INSERT INTO dbo.damage_type (description) VALUES ('BROKEN GLASS'), ('DENT'), ('SCRATCH');
-- a crane operator (role 3); password Tow#2026
INSERT INTO dbo.users (user_name, password, role_id, wrecker_id, first_name, last_name)
VALUES ('wdriver', 'AAABAgMEBQYHCAkKCwwNDg8Ny5MctOp1Pvx95MHT51+idJCMjsMro5jO+zjg6pdUOg==', 3, 1, 'Wes', 'Driver');
-- a row of lot NORTH LOT, section B, and three received tows (ids 901-903, apart from the numbered rows):
-- 901 parked in B2-01, 902 not parked yet, 903 for noting damages
INSERT INTO dbo.section_row (row_id, section_id, row_name) VALUES (901, 2, 'B2');
INSERT INTO dbo.row_space (space_id, row_id, space_name) VALUES (901, 901, 'B2-01'), (902, 901, 'B2-02');
INSERT INTO dbo.towing (towing_id, tcn, tag, lic_state, vin, year_of_make, make_id, model_id, color_id,
       storage_status_id, towing_reason_id, wrecker_id, storage_id, space_id, towed_from, tow_date, received_date,
       created_by)
VALUES (901, 'T26000901', 'YRD901', 'NJ', '4T1BF1FK5HU300901', 2017, 2, 3, 2, 2, 2, 1, 1, 901, '5 PARK AVE',
        '2026-12-02 10:00', '2026-12-02 11:00', 1),
       (902, 'T26000902', 'YRD902', 'NY', '1FADP3F21JL200902', 2018, 1, 2, 3, 2, 3, 1, 1, NULL, '9 ELM ST',
        '2026-12-03 10:00', '2026-12-03 11:00', 1),
       (903, 'T26000903', 'YRD903', 'NY', '1FTFW1ET5DFC10903', 2013, 1, 1, 1, 2, 1, 1, 1, NULL, '12 OAK ST',
        '2026-12-04 10:00', '2026-12-04 11:00', 1);
UPDATE dbo.row_space SET towing_id = 901 WHERE space_id = 901;

-- Releases, payments and fees: payment modes, charge types, and received tows to release
-- with payments (801), to release from impound (802) and to carry fee lines (803).
INSERT INTO dbo.payment_type VALUES (1, 'CASH'), (2, 'CHECK'), (3, 'CREDIT CARD');
INSERT INTO dbo.charge_type VALUES (1, 'TOW FEE', 125.00), (2, 'STORAGE FEE', 35.00), (3, 'ADMIN FEE', 50.00);
INSERT INTO dbo.towing (towing_id, tcn, tag, lic_state, vin, year_of_make, make_id, model_id, color_id,
       storage_status_id, towing_reason_id, wrecker_id, storage_id, towed_from, tow_date, received_date, created_by)
VALUES (801, 'T26000801', 'REL801', 'NY', '4T1BF1FK5CU000801', 2012, 2, 3, 2, 2, 2, 1, 1, '8 ELM ST',
        '2026-12-02 09:00', '2026-12-02 10:00', 1),
       (802, 'T26000802', 'IMP802', 'NY', '1FADP3F20EL000802', 2014, 1, 2, 3, 2, 3, 1, 1, '9 OAK AVE',
        '2026-12-02 11:00', '2026-12-02 12:00', 1),
       (803, 'T26000803', 'FEE803', 'NJ', '1FTFW1ET5DFC00803', 2013, 1, 1, 1, 2, 1, 1, 2, '10 PINE RD',
        '2026-12-03 08:00', '2026-12-03 09:00', 1);
-- Dispatch: lookups, a zone served by the north lot, a second wrecker and the zone's rotation.
INSERT INTO dbo.zone (zone_name) VALUES ('NORTH ZONE'), ('SOUTH ZONE');
UPDATE dbo.storage_lot SET zone_id = 1 WHERE storage_id = 1;
INSERT INTO dbo.wrecker_type (description) VALUES ('LIGHT DUTY'), ('HEAVY DUTY');
INSERT INTO dbo.towed_to (description) VALUES ('IMPOUND LOT'), ('OTHER LOCATION');
INSERT INTO dbo.rejection_reason (reason) VALUES ('NO TRUCK AVAILABLE'), ('OUT OF SERVICE AREA');
INSERT INTO dbo.dispatch_status VALUES (1, 'Requested'), (2, 'Assigned'), (3, 'Arrived'), (4, 'Departed'),
       (5, 'Accepted'), (6, 'Rejected'), (7, 'Completed'), (8, 'Cancelled');
UPDATE dbo.wrecker SET telephone = '555-0100' WHERE wrecker_id = 1;
INSERT INTO dbo.wrecker (wrecker_name, telephone) VALUES ('BEST WRECKERS', '555-0200');
WITH r AS (INSERT INTO dbo.wrecker_rotation (zone_id, is_regular, effective_date, rot_days, created_by)
           VALUES (1, 1, '2026-01-01', 7, 1) RETURNING rr_id)
INSERT INTO dbo.wrecker_rotation_order
SELECT r.rr_id, w.wrecker_id, CASE w.wrecker_name WHEN 'ACE TOWING' THEN 1 ELSE 2 END
  FROM r, dbo.wrecker w WHERE w.wrecker_name IN ('ACE TOWING', 'BEST WRECKERS');
-- Photos, vehicle information report and DMV owner lookup: the photos' URL, a user with an e-mail
-- address, and tows of their own (9001, 9002 photos; 9003 the report, with owner and lien).
INSERT INTO dbo.media_setting VALUES ('PhotoUrl', 'http://127.0.0.1:8080/api/HDFiles?ImageId=');
INSERT INTO dbo.users (user_name, password, pin, role_id, wrecker_id, first_name, last_name, email)
VALUES ('yardreports', 'AAABAgMEBQYHCAkKCwwNDg8Ny5MctOp1Pvx95MHT51+idJCMjsMro5jO+zjg6pdUOg==', 4321, 2, 1, 'Yard', 'Reports',
        'yard.reports@example.com');
INSERT INTO dbo.towing (towing_id, tcn, tag, lic_state, vin, year_of_make, make_id, model_id, color_id, storage_status_id,
       towing_reason_id, wrecker_id, storage_id, towed_from, tow_date, received_date, created_by)
VALUES (9001, 'T26009001', 'PHO9001', 'NY', '1FADP3F29EL000901', 2014, 1, 2, 2, 2, 2, 1, 1, '12 ELM ST', '2026-12-02 10:00', '2026-12-02 11:00', 1),
       (9002, 'T26009002', 'PHO9002', 'NY', '4T1BF1FK5CU000902', 2012, 2, 3, 3, 2, 3, 1, 1, '40 OAK AVE', '2026-12-03 14:20', '2026-12-03 15:00', 1),
       (9003, 'T26009003', 'RPT9003', 'NY', '1FTFW1ET5DFC09003', 2013, 1, 1, 1, 2, 1, 1, 1, '7 PINE RD', '2026-12-04 09:10', '2026-12-04 10:00', 1);
INSERT INTO dbo.dmv_request (towing_id, license_plate, vin, license_month, license_year, make, model, year, color, style,
       owner_name, owner_address1, owner_address2, lien_name, lien_address1, lien_address2, owner_notified_date,
       lien_notified_date)
VALUES (9003, 'RPT9003', '1FTFW1ET5DFC09003', '06', '2027', 'FORD', 'F15', '2013', 'BLK', 'PK', 'DOE JANE', '22 BIRCH LN',
        'SAMPLETOWN ST 00000', 'FIRST EXAMPLE BANK', 'PO BOX 100', 'SAMPLETOWN ST 00000', '2026-12-05', '2026-12-06');
-- Auctions: vehicle conditions, revert reasons, and received tows to put on auctions
-- (7001-7012; 7001 parked in NORTH LOT A1-70, 7002 in SOUTH LOT).
INSERT INTO dbo.vehicle_condition (name, is_salvage) VALUES ('RUNS AND DRIVES', false), ('DOES NOT RUN', false),
       ('SALVAGE', true);
INSERT INTO dbo.revert_reason (reason_desc) VALUES ('BUYER DID NOT PAY'), ('OWNER CLAIMED THE VEHICLE'),
       ('BID ENTERED IN ERROR');
INSERT INTO dbo.towing (towing_id, tcn, tag, lic_state, vin, year_of_make, make_id, model_id, color_id,
       storage_status_id, towing_reason_id, wrecker_id, storage_id, towed_from, tow_date, received_date, created_by)
SELECT n, 'T2600' || n, 'AUC' || n, 'NY', '1FADP3F2XEL00' || n, 2010 + n % 10, 1, 2, 1, 2, 2, 1,
       CASE n WHEN 7002 THEN 2 ELSE 1 END, n || ' HARBOR RD', '2026-11-01 09:00', '2026-11-01 10:00', 1
  FROM generate_series(7001, 7012) n;
INSERT INTO dbo.row_space (space_id, row_id, space_name, towing_id) VALUES (7001, 1, 'A1-70', 7001);
UPDATE dbo.towing SET space_id = 7001 WHERE towing_id = 7001;
-- Tow module, tow companies, notifications, rotations, communications and complaints:
-- the Tow Module's user (107, the id its pushes are saved under) and a tow truck operator of its
-- role 7; the south lot serving the south zone (no rotation yet), two wreckers and a user of one of
-- them (601); the controls of the rotation page (page 41) for the lot clerks' role; complaint types.
INSERT INTO dbo.users (user_id, user_name, password, role_id, wrecker_id, first_name, last_name)
VALUES (107, 'towmodule', 'AAABAgMEBQYHCAkKCwwNDg8Ny5MctOp1Pvx95MHT51+idJCMjsMro5jO+zjg6pdUOg==', 1, 0, 'Tow', 'Module'),
       (602, 'tmoperator', 'AAABAgMEBQYHCAkKCwwNDg8Ny5MctOp1Pvx95MHT51+idJCMjsMro5jO+zjg6pdUOg==', 7, 1, 'Tom', 'Mover');
UPDATE dbo.storage_lot SET zone_id = 2 WHERE storage_id = 2;
INSERT INTO dbo.wrecker (wrecker_id, wrecker_name, telephone, city) VALUES (601, 'EAST TOWING', '555-0601', 'EASTON'),
       (602, 'HARBOR WRECKERS', '555-0602', 'EASTON');
INSERT INTO dbo.users (user_id, user_name, password, role_id, wrecker_id, first_name, last_name)
VALUES (601, 'eastdispatch', 'AAABAgMEBQYHCAkKCwwNDg8Ny5MctOp1Pvx95MHT51+idJCMjsMro5jO+zjg6pdUOg==', 3, 601, 'Eve', 'Easton');
INSERT INTO dbo.page_control_permission (role_id, page_id, control_id, view_hide) VALUES (2, 41, 1, true), (2, 41, 2, false);
INSERT INTO dbo.complaint_type VALUES (1, 'DAMAGE TO VEHICLE'), (2, 'OVERCHARGE'), (3, 'STAFF CONDUCT');
-- Dashboard: a space of the south lot's section A kept free for the received tow that the dashboard test parks.
INSERT INTO dbo.section_row (row_id, section_id, row_name) VALUES (1001, 3, 'A9');
INSERT INTO dbo.row_space (space_id, row_id, space_name) VALUES (1001, 1001, 'A9-01');
-- CAD link: a towing reason of those (ids 19-22, 37) whose CAD event is closed once the tow is in transport.
INSERT INTO dbo.towing_reason (towing_reason_id, description, tow_module_code, cad_reason, category_id)
VALUES (19, 'RELOCATION', 'RLC', 'RELOCATION TOW', 2);
