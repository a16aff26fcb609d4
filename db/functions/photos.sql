-- Procedures of the photos of tows, the vehicle information report and the DMV owner lookup.

-- One photo (imageid > 0), or all photos of the tow. FilePath is the URL the photo is served at.
CREATE OR REPLACE FUNCTION dbo.mob_sp_select_image(imageid int DEFAULT 0, towingid int DEFAULT NULL)
RETURNS TABLE ("Image_Id" int8, "Image_Content" bytea, "Image_Size" int, "Image_Type" text, "Status" int,
               "Towing_Id" int, "View_Add" bool, "FilePath" text)
LANGUAGE sql STABLE AS $$
    SELECT p.image_id, p.image_content, p.image_size, p.image_type, p.status, p.towing_id, p.view_add,
           (SELECT s.value FROM dbo.media_setting s WHERE s.setting = 'PhotoUrl') || p.image_id
      FROM dbo.photo_gallery p
     WHERE CASE WHEN coalesce($1, 0) > 0 THEN p.image_id = $1 ELSE p.towing_id = $2 END
     ORDER BY p.image_id
$$;

-- Saves a photo of the tow; imageid is the new photo's id.
CREATE OR REPLACE FUNCTION dbo.mob_sp_save_photogallery(image bytea, towingid int, imagetype text, OUT imageid int)
LANGUAGE sql AS $$
    INSERT INTO dbo.photo_gallery (towing_id, image_type, image_content, image_size)
    VALUES ($2, $3, $1, octet_length($1))
    RETURNING image_id::int
$$;

-- The photos of the tow with that tow control number.
CREATE OR REPLACE FUNCTION dbo.fi_photogallery(tcn text)
RETURNS TABLE ("Image_Id" int8, "Image_Type" text, "TCN" text)
LANGUAGE sql STABLE AS $$
    SELECT p.image_id, p.image_type, t.tcn
      FROM dbo.photo_gallery p
      JOIN dbo.towing t ON t.towing_id = p.towing_id
     WHERE t.tcn = $1 AND p.status = 1
     ORDER BY p.image_id
$$;

-- The vehicle information report of a tow: the vehicle, its owner and lien holder from the DMV,
-- the vehicle as the DMV describes it, and the e-mail address and name of the user asking.
CREATE OR REPLACE FUNCTION dbo.spopenrecords(towingid int, userid int)
RETURNS TABLE ("impound_num" text, "License_PlateNum" text, "Vehicle_VinNum" text, "Year_of_Make" text,
               "MakeDesc" text, "ModDesc" text, "Color" text, "Auction_Date" text, "Owner_Name" text,
               "OwnerAddress" text, "OwnerNotDate" text, "Lien_Holder_Name" text, "LienAddress" text,
               "LienNotDate" text, "vin_Description" text, "Email" text, "UserFullName" text)
LANGUAGE sql STABLE AS $$
    SELECT t.tcn, t.tag, t.vin, t.year_of_make::text, mk.description, md.description, c.description,
           (SELECT to_char(a.auction_date, 'MM/DD/YYYY') FROM dbo.auction_detail x
              JOIN dbo.auction a ON a.auction_id = x.auction_id
             WHERE x.towing_id = t.towing_id ORDER BY a.auction_date DESC, x.auction_detail_id DESC LIMIT 1),
           d.owner_name, nullif(concat_ws(', ', d.owner_address1, d.owner_address2), ''),
           to_char(d.owner_notified_date, 'MM/DD/YYYY'),
           d.lien_name, nullif(concat_ws(', ', d.lien_address1, d.lien_address2), ''),
           to_char(d.lien_notified_date, 'MM/DD/YYYY'),
           nullif(concat_ws(' ', d.year, d.make, d.model, d.style, d.color), ''),
           u.email, nullif(trim(concat(u.first_name, ' ', u.last_name)), '')
      FROM dbo.towing t
      LEFT JOIN dbo.make mk ON mk.make_id = t.make_id
      LEFT JOIN dbo.model md ON md.model_id = t.model_id
      LEFT JOIN dbo.color c ON c.color_id = t.color_id
      LEFT JOIN LATERAL (SELECT * FROM dbo.dmv_request r WHERE r.towing_id = t.towing_id
                          ORDER BY r.dmv_request_id DESC LIMIT 1) d ON true
      LEFT JOIN dbo.users u ON u.user_id = $2
     WHERE t.towing_id = $1
$$;

-- Keeps the DMV page's answer against the tow.
CREATE OR REPLACE FUNCTION dbo.savedmv(response text, towingid int, dmvrequestid int DEFAULT NULL)
RETURNS void
LANGUAGE sql AS $$
    INSERT INTO dbo.dmv_response (towing_id, dmv_request_id, response) VALUES ($2, $3, $1)
$$;

-- Saves the registration the DMV gave (the tow's record is updated, a lookup without a tow is
-- added) and answers it, with the lot's make, model and colour that the DMV codes start.
CREATE OR REPLACE FUNCTION dbo.savedmvrequest1(licenseplate text, vin text, licmonth text, licyear text, make text,
    model text, year text, color text, style text, ownername text, owneraddr1 text, owneraddr2 text, lienname text,
    lienaddr1 text, lienaddr2 text, lastresponse text, owner2name text, owner2addr1 text, owner2addr2 text,
    towingid int, stolen bool, userid int)
RETURNS TABLE ("LicensePlate" text, "Vin" text, "LicenseYear" text, "LicenseMonth" text, "Year" text, "Make" text,
               "Model" text, "OwnerName" text, "OwnerAddress1" text, "OwnerAddress2" text, "LienName" text,
               "LienAddress1" text, "LienAddress2" text, "MakeId" int, "ModelId" int, "Veh_Body_Color" int,
               "StyleId" int)
LANGUAGE plpgsql AS $$
DECLARE
    rid int;
BEGIN
    SELECT r.dmv_request_id INTO rid FROM dbo.dmv_request r
     WHERE $20 > 0 AND r.towing_id = $20 ORDER BY r.dmv_request_id DESC LIMIT 1;
    IF rid IS NULL THEN
        INSERT INTO dbo.dmv_request (towing_id) VALUES (nullif($20, 0)) RETURNING dmv_request_id INTO rid;
    END IF;
    UPDATE dbo.dmv_request r
       SET license_plate = $1, vin = $2, license_month = $3, license_year = $4, make = $5, model = $6, year = $7,
           color = $8, style = $9, owner_name = $10, owner_address1 = $11, owner_address2 = $12, lien_name = $13,
           lien_address1 = $14, lien_address2 = $15, last_response = $16, owner2_name = $17,
           owner2_address1 = $18, owner2_address2 = $19, stolen = coalesce($21, false), requested_by = $22,
           created_date = now()
     WHERE r.dmv_request_id = rid;
    RETURN QUERY
    SELECT r.license_plate, r.vin, r.license_year, r.license_month, r.year, r.make, r.model, r.owner_name,
           r.owner_address1, r.owner_address2, r.lien_name, r.lien_address1, r.lien_address2,
           mk.make_id, md.model_id, c.color_id, NULL::int   -- no body styles are kept
      FROM dbo.dmv_request r
      LEFT JOIN LATERAL (SELECT m.make_id FROM dbo.make m WHERE nullif(r.make, '') IS NOT NULL
                            AND upper(m.description) LIKE upper(r.make) || '%' ORDER BY m.make_id LIMIT 1) mk ON true
      LEFT JOIN LATERAL (SELECT m.model_id FROM dbo.model m WHERE m.make_id = mk.make_id AND nullif(r.model, '') IS NOT NULL
                            AND upper(m.description) LIKE upper(r.model) || '%' ORDER BY m.model_id LIMIT 1) md ON true
      LEFT JOIN LATERAL (SELECT k.color_id FROM dbo.color k WHERE nullif(r.color, '') IS NOT NULL
                            AND upper(k.description) LIKE upper(r.color) || '%' ORDER BY k.color_id LIMIT 1) c ON true
     WHERE r.dmv_request_id = rid;
END
$$;
