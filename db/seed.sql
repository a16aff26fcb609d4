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
