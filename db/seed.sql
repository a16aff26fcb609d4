-- Lookup rows and the first user, lot and tow that the jobs need.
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
