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

-- Releases, payments and fees (issue 8): payment modes, charge types, and received tows to release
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
