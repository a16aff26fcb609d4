-- Tables of the DLMS database (PostgreSQL stand-in for the SQL Server database).
CREATE SCHEMA IF NOT EXISTS dbo;

CREATE TABLE dbo.storage_status (
    status_id   int PRIMARY KEY,
    description text NOT NULL
);

CREATE TABLE dbo.make (
    make_id     serial PRIMARY KEY,
    description text NOT NULL
);

CREATE TABLE dbo.model (
    model_id    serial PRIMARY KEY,
    make_id     int NOT NULL REFERENCES dbo.make,
    description text NOT NULL
);

CREATE TABLE dbo.color (
    color_id    serial PRIMARY KEY,
    description text NOT NULL
);

CREATE TABLE dbo.towing_reason (
    towing_reason_id serial PRIMARY KEY,
    description      text NOT NULL
);

CREATE TABLE dbo.wrecker (
    wrecker_id   serial PRIMARY KEY,
    wrecker_name text NOT NULL
);

CREATE TABLE dbo.users (
    user_id    serial PRIMARY KEY,
    user_name  text NOT NULL UNIQUE,
    password   text NOT NULL,            -- Crypto.HashPassword hash
    pin        int,
    role_id    int NOT NULL,
    wrecker_id int NOT NULL DEFAULT 0,
    first_name text,
    last_name  text,
    is_active  boolean NOT NULL DEFAULT true
);

CREATE TABLE dbo.storage_lot (
    storage_id    serial PRIMARY KEY,
    location_name text NOT NULL,
    is_active     boolean NOT NULL DEFAULT true
);

CREATE TABLE dbo.storage_section (
    section_id   serial PRIMARY KEY,
    storage_id   int NOT NULL REFERENCES dbo.storage_lot,
    section_name text NOT NULL
);

CREATE TABLE dbo.section_row (
    row_id     serial PRIMARY KEY,
    section_id int NOT NULL REFERENCES dbo.storage_section,
    row_name   text NOT NULL
);

CREATE TABLE dbo.row_space (
    space_id   serial PRIMARY KEY,
    row_id     int NOT NULL REFERENCES dbo.section_row,
    space_name text NOT NULL,
    towing_id  int                        -- the tow parked here; NULL when free
);

-- A tow record: made by a dispatch, received into a lot, released or auctioned.
CREATE TABLE dbo.towing (
    towing_id         serial PRIMARY KEY,
    tcn               text,
    tag               text,
    lic_state         text,
    vin               text,
    year_of_make      int,
    make_id           int REFERENCES dbo.make,
    model_id          int REFERENCES dbo.model,
    color_id          int REFERENCES dbo.color,
    storage_status_id int REFERENCES dbo.storage_status,
    towing_reason_id  int REFERENCES dbo.towing_reason,
    wrecker_id        int REFERENCES dbo.wrecker,
    storage_id        int REFERENCES dbo.storage_lot,
    space_id          int REFERENCES dbo.row_space,
    towed_from        text,
    tow_date          timestamp,
    received_date     timestamp,
    released_date     timestamp,
    event_id          text,
    crash_id          text,
    case_id           text,
    created_by        int REFERENCES dbo.users,
    created_date      timestamp NOT NULL DEFAULT now()
);

-- The tow records of the integration database (TOWSEntities), keyed by the sending system.
CREATE TABLE dbo.tms_tow (
    tow_id             serial PRIMARY KEY,
    towing_id          int,
    system_id          int,
    reference_id       int,
    license_plate      text,
    lic_state          text,
    vin                text,
    year_of_make       int,
    make               text,
    other_make         text,
    model              text,
    other_model        text,
    style              text,
    other_style        text,
    vehicle_type       text,
    other_vehicle_type text,
    storage_lot        text,
    other_storage_lot  text,
    tow_company        text,
    record_type        text,
    storage_status     text,
    towed_date         timestamp,
    received_date      timestamp,
    released_date      timestamp,
    status_id          int,
    status_date        timestamp
);

-- Photos of tows, the vehicle information report and the DMV owner lookup.
-- A photo of a tow, one a photo type (front, rear, ...); the content is the resized image.
CREATE TABLE dbo.photo_gallery (
    image_id      bigserial PRIMARY KEY,
    towing_id     int NOT NULL REFERENCES dbo.towing,
    image_type    text NOT NULL,
    image_content bytea NOT NULL,
    image_size    int NOT NULL,
    status        int NOT NULL DEFAULT 1,
    view_add      boolean NOT NULL DEFAULT true,
    created_date  timestamp NOT NULL DEFAULT now()
);

-- Where the photos are served from: the report reads each photo from url || image_id.
CREATE TABLE dbo.media_setting (
    setting text PRIMARY KEY,
    value   text NOT NULL
);

-- The owner, second owner and lien holder of a tow's vehicle as the DMV registration gives them,
-- with the dates they were notified of the tow.
CREATE TABLE dbo.dmv_request (
    dmv_request_id      serial PRIMARY KEY,
    towing_id           int REFERENCES dbo.towing,   -- NULL for a lookup made without a tow
    license_plate       text,
    vin                 text,
    license_month       text,
    license_year        text,
    make                text,
    model               text,
    year                text,
    color               text,
    style               text,
    owner_name          text,
    owner_address1      text,
    owner_address2      text,
    owner2_name         text,
    owner2_address1     text,
    owner2_address2     text,
    lien_name           text,
    lien_address1       text,
    lien_address2       text,
    stolen              boolean NOT NULL DEFAULT false,
    last_response       text,
    owner_notified_date timestamp,
    lien_notified_date  timestamp,
    requested_by        int REFERENCES dbo.users,
    created_date        timestamp NOT NULL DEFAULT now()
);

-- The DMV page's answer as it came, kept against the tow.
CREATE TABLE dbo.dmv_response (
    dmv_response_id serial PRIMARY KEY,
    towing_id       int NOT NULL REFERENCES dbo.towing,
    dmv_request_id  int REFERENCES dbo.dmv_request,
    response        text,
    created_date    timestamp NOT NULL DEFAULT now()
);

-- The report is mailed to the user who asks for it.
ALTER TABLE dbo.users ADD COLUMN IF NOT EXISTS email text;
