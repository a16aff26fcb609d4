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
    password   text NOT NULL,            -- a Crypto (PBKDF2) password hash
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

-- Lookups, yard places and damages
CREATE TABLE dbo.country (
    country_id   serial PRIMARY KEY,
    country_name text NOT NULL
);

CREATE TABLE dbo.state (
    state_id   serial PRIMARY KEY,
    country_id int NOT NULL REFERENCES dbo.country,
    state_code text NOT NULL,
    state_name text NOT NULL
);

CREATE TABLE dbo.crane_type (
    crane_type_id serial PRIMARY KEY,
    description   text NOT NULL,
    delete_flag   boolean NOT NULL DEFAULT false
);

-- The trucks of the wreckers, with the unit name the CAD system knows them by.
CREATE TABLE dbo.wrecker_unit (
    unit_id   serial PRIMARY KEY,
    unit_name text NOT NULL,
    cad_unit  text
);

CREATE TABLE dbo.vehicle_part (
    part_id     serial PRIMARY KEY,
    description text NOT NULL
);

CREATE TABLE dbo.special_event (
    special_event_id serial PRIMARY KEY,
    description      text NOT NULL
);

CREATE TABLE dbo.waive_reason (
    waive_reason_id serial PRIMARY KEY,
    description     text NOT NULL
);

CREATE TABLE dbo.ticket_type (
    ticket_type_id serial PRIMARY KEY,
    description    text NOT NULL
);

-- Application switches, such as the DMV lookup.
CREATE TABLE dbo.config_detail (
    config_id        serial PRIMARY KEY,
    name             text NOT NULL UNIQUE,
    value            text,
    is_mobile_active boolean,
    is_web_active    boolean
);

CREATE TABLE dbo.damage_type (
    damage_id   serial PRIMARY KEY,
    description text NOT NULL
);

-- The damages noted on a tow: a kind of damage on a part of the vehicle.
CREATE TABLE dbo.damage_noted (
    damage_noted_id serial PRIMARY KEY,
    towing_id       int NOT NULL REFERENCES dbo.towing,
    damage_id       int NOT NULL REFERENCES dbo.damage_type,
    part_id         int NOT NULL REFERENCES dbo.vehicle_part,
    created_by      int REFERENCES dbo.users,
    created_date    timestamp NOT NULL DEFAULT now(),
    UNIQUE (towing_id, damage_id, part_id)
);

-- The tow module's code and the CAD system's reason for each towing reason.
ALTER TABLE dbo.towing_reason
    ADD COLUMN tow_module_code text,
    ADD COLUMN cad_reason      text,
    ADD COLUMN category_id     int NOT NULL DEFAULT 0;

-- Releases, payments and fees.
CREATE TABLE dbo.payment_type (
    payment_type_id int PRIMARY KEY,
    description     text NOT NULL
);

CREATE TABLE dbo.charge_type (
    charge_type_id int PRIMARY KEY,
    description    text NOT NULL,
    tow_fee        numeric(10,2)            -- the charge's standard amount
);

-- The release of a tow to its owner or agent; one a tow, saved again on a later release save.
CREATE SEQUENCE dbo.release_receipt_no;
CREATE TABLE dbo.towing_release (
    towing_id        int PRIMARY KEY REFERENCES dbo.towing,
    released_by      text,
    released_date    text,                  -- as the release form gave it, beside released_time
    released_time    text,
    released_to      text,
    owner_first_name text,
    owner_id         int,
    address1         text,
    dl_number        text,
    city_name        text,
    zip              text,
    phone_num        text,
    state_id         int,
    signature        bytea,
    action_taken     text,
    receipt_no       text NOT NULL,
    created_date     timestamp NOT NULL DEFAULT now()
);

CREATE TABLE dbo.towing_payment (
    payment_id      serial PRIMARY KEY,
    towing_id       int NOT NULL REFERENCES dbo.towing,
    payment_type_id int NOT NULL REFERENCES dbo.payment_type,
    amount          numeric(10,2),
    payee_type      int,
    payee_id        int,
    other_payee     text,
    created_by      int,
    created_date    timestamp NOT NULL DEFAULT now()
);

-- A tow released from the impound lot: driven out by its driver or towed out (driver_mode).
CREATE TABLE dbo.impound_release (
    towing_id    int PRIMARY KEY REFERENCES dbo.towing,
    driver_mode  text,
    release_date timestamp,
    user_id      int,
    created_date timestamp NOT NULL DEFAULT now()
);

-- The fee lines (charges) of a tow; a deleted line is kept with is_deleted set.
CREATE TABLE dbo.release_fee (
    fee_id            serial PRIMARY KEY,
    towing_id         int NOT NULL REFERENCES dbo.towing,
    charge_type_id    int,
    description       text,
    rate              numeric(10,2),
    quantity          text,
    amount            numeric(10,2),
    tax               numeric(10,2),
    total             numeric(10,2),
    admin_fees        numeric(10,2),
    waive_amount      numeric(10,2),
    exact_amount      numeric(10,2),
    waive_reason      text,
    other_waivereason text,
    is_deleted        boolean NOT NULL DEFAULT false,
    modified_by       int,
    modified_date     timestamp NOT NULL DEFAULT now()
);

-- Dispatch: dispatches from agencies and tow companies, their status history, rejection reasons,
-- wrecker types, towed-to places, zones with their wrecker rotations, and the CAD log.
CREATE TABLE dbo.zone (
    zone_id   serial PRIMARY KEY,
    zone_name text NOT NULL
);

CREATE TABLE dbo.wrecker_type (
    wrecker_type_id serial PRIMARY KEY,
    description     text NOT NULL
);

CREATE TABLE dbo.towed_to (
    towed_to_id serial PRIMARY KEY,
    description text NOT NULL
);

CREATE TABLE dbo.rejection_reason (
    id     serial PRIMARY KEY,
    reason text NOT NULL
);

CREATE TABLE dbo.dispatch_status (
    status_id   int PRIMARY KEY,
    description text NOT NULL
);

-- The lot serves a zone: a dispatch to the lot takes its wrecker from that zone's rotation.
ALTER TABLE dbo.storage_lot ADD COLUMN IF NOT EXISTS zone_id int REFERENCES dbo.zone;
ALTER TABLE dbo.storage_lot ADD COLUMN IF NOT EXISTS lot_guid text NOT NULL DEFAULT gen_random_uuid()::text;
ALTER TABLE dbo.wrecker ADD COLUMN IF NOT EXISTS wrecker_guid text NOT NULL DEFAULT gen_random_uuid()::text;
ALTER TABLE dbo.wrecker ADD COLUMN IF NOT EXISTS telephone text;
ALTER TABLE dbo.towing ADD COLUMN IF NOT EXISTS barcode bytea;

-- A zone's wrecker rotation, effective from a date: its wreckers in rotation order.
CREATE TABLE dbo.wrecker_rotation (
    rr_id           serial PRIMARY KEY,
    zone_id         int NOT NULL REFERENCES dbo.zone,
    is_regular      int NOT NULL DEFAULT 1,
    effective_date  timestamp NOT NULL,
    rot_days        int,
    created_by      int,
    created_date    timestamp NOT NULL DEFAULT now()
);

CREATE TABLE dbo.wrecker_rotation_order (
    rr_id          int NOT NULL REFERENCES dbo.wrecker_rotation,
    wrecker_id     int NOT NULL REFERENCES dbo.wrecker,
    rotation_order int NOT NULL,
    PRIMARY KEY (rr_id, wrecker_id)
);

-- Numbers of new tows' TCNs (T + two-digit year + six digits); the seed tow holds number 1.
CREATE SEQUENCE dbo.tcn_seq START 10000;

CREATE TABLE dbo.dispatch (
    dispatch_id               serial PRIMARY KEY,
    towing_id                 int REFERENCES dbo.towing,
    record_id                 text UNIQUE,          -- the agency's record number
    agency_guid               text NOT NULL DEFAULT gen_random_uuid()::text,
    external_id               text,
    tow_company_record_id     text,
    status_id                 int REFERENCES dbo.dispatch_status,
    zone_id                   int REFERENCES dbo.zone,
    rr_id                     int REFERENCES dbo.wrecker_rotation,
    tow_rotation_type         text,                 -- R: by rotation, M: chosen
    wrecker_id                int REFERENCES dbo.wrecker,
    wrecker_type_id           int REFERENCES dbo.wrecker_type,
    wrecker_unit_id           int,
    unit_id                   int,
    crane_type_id             int,
    crane_operater_id         int,
    operater_name             text,
    tow_reason_id             int REFERENCES dbo.towing_reason,
    special_event_id          int,
    other_event               text,
    license_state             int,
    tag_no                    text,
    vin_num                   text,
    year                      int,
    make_id                   int REFERENCES dbo.make,
    model_id                  int REFERENCES dbo.model,
    color_id                  int REFERENCES dbo.color,
    second_color              text,
    other_make                text,
    other_model               text,
    damage_notified           boolean,
    tow_from                  text,
    tow_to                    text,
    towed_to_id               int REFERENCES dbo.towed_to,
    towed_to_other_loc        text,
    towed_location_type       text,
    storage_lot_id            int REFERENCES dbo.storage_lot,
    towed_frm_lat             text,
    towed_frm_long            text,
    towed_to_lat              text,
    towed_to_long             text,
    dispatch_type_id          int,
    tow_type                  text,
    violation_info            text,
    comments                  text,
    ticket_number             text,
    request_date_time         timestamp,
    accept_date_time          timestamp,
    dispatch_arrival_date_time timestamp,
    dispatch_depart_date_time timestamp,
    delivery_arrival_date_time timestamp,
    delivery_depart_date_time timestamp,
    unit                      text,
    officer_name              text,
    officer_badge             text,
    event_id                  text,
    crash_id                  text,
    case_id                   text,
    agency_name               text,
    initiated_by              text,
    requester_name            text,
    requester_email           text,
    requester_phone           text,
    state_lic_num             text,
    vsf_num                   text,
    rejection_reason          text,
    delete_flag               boolean NOT NULL DEFAULT false,
    created_by                int REFERENCES dbo.users,
    created_date              timestamp NOT NULL DEFAULT now(),
    modified_by               text,
    modified_date             timestamp
);

-- Each status a dispatch was given, with when and by whom.
CREATE TABLE dbo.dispatch_status_history (
    history_id       serial PRIMARY KEY,
    dispatch_id      int NOT NULL REFERENCES dbo.dispatch,
    status_id        int NOT NULL REFERENCES dbo.dispatch_status,
    status_date      timestamp NOT NULL,
    rejection_reason text,
    modified_by      text,
    created_date     timestamp NOT NULL DEFAULT now()
);

-- Requests sent to CAD through the BizTalk service and CAD's answers (written by the CAD side).
CREATE TABLE dbo.cad_log (
    cad_log_id           serial PRIMARY KEY,
    towing_id            int,
    event_type_code      text,
    request              text,
    status_code          text,
    cad_response_message text,
    tcn                  text,
    update_status        boolean,
    reference_id         text,
    created_by           int,
    created_date         timestamp NOT NULL DEFAULT now(),
    modified_by          int,
    modified_date        timestamp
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

-- Auctions: the auctions (sale days), the tows put on them with their sale numbers,
-- advertisement dates and winning bids, the bidders, vehicle conditions, and reverted sales.
CREATE TABLE dbo.vehicle_condition (
    condition_id serial PRIMARY KEY,
    name         text NOT NULL,
    is_salvage   boolean NOT NULL DEFAULT false
);

CREATE TABLE dbo.auction (
    auction_id   serial PRIMARY KEY,
    auction_date timestamp NOT NULL,
    is_closed    boolean NOT NULL DEFAULT false,
    closed_date  timestamp,
    created_by   int,
    created_date timestamp NOT NULL DEFAULT now()
);

CREATE TABLE dbo.bidder (
    bidder_id      serial PRIMARY KEY,
    first_name     text,
    last_name      text,
    middle_name    text,
    address        text,
    address1       text,
    city           text,
    state          text,
    zip            text,
    driver_license text,
    phone_number   text,
    email_address  text,
    is_blocked     boolean NOT NULL DEFAULT false,
    created_by     int,
    created_date   timestamp NOT NULL DEFAULT now(),
    modified_by    int,
    modified_date  timestamp
);

-- A tow put on an auction; the bidder and bid are those of its sale, the sale price is set when the
-- auction closes.
CREATE TABLE dbo.auction_detail (
    auction_detail_id  serial PRIMARY KEY,
    auction_id         int NOT NULL REFERENCES dbo.auction,
    towing_id          int NOT NULL REFERENCES dbo.towing,
    sale_num           text,
    condition_id       int REFERENCES dbo.vehicle_condition,
    advertisement_date date,
    bidder_id          int REFERENCES dbo.bidder,
    bid_amount         numeric(10,2),
    sale_price         numeric(10,2),
    created_by         int,
    created_date       timestamp NOT NULL DEFAULT now(),
    modified_by        int,
    modified_date      timestamp,
    UNIQUE (auction_id, towing_id)
);

CREATE TABLE dbo.revert_reason (
    reason_id   serial PRIMARY KEY,
    reason_desc text NOT NULL
);

-- A sale taken back: the tow, the auction it was sold on, the bidder and bid, why, by whom, and the
-- auction the tow went on next.
CREATE TABLE dbo.auction_revert (
    revert_id       serial PRIMARY KEY,
    towing_id       int NOT NULL REFERENCES dbo.towing,
    auction_id      int NOT NULL REFERENCES dbo.auction,
    next_auction_id int REFERENCES dbo.auction,
    bidder_id       int REFERENCES dbo.bidder,
    bid_amount      numeric(10,2),
    reason_id       int REFERENCES dbo.revert_reason,
    reason          text,
    created_by      int,
    created_date    timestamp NOT NULL DEFAULT now()
);

-- Tow module, tow companies, wrecker notifications, rotations, communications and complaints.
-- A tow company's address, licences (city ASL, state TDLR), contact and whether it is still in use.
ALTER TABLE dbo.wrecker
    ADD COLUMN IF NOT EXISTS address1          text,
    ADD COLUMN IF NOT EXISTS address2          text,
    ADD COLUMN IF NOT EXISTS city              text,
    ADD COLUMN IF NOT EXISTS state             int REFERENCES dbo.state,
    ADD COLUMN IF NOT EXISTS zip               text,
    ADD COLUMN IF NOT EXISTS fax               text,
    ADD COLUMN IF NOT EXISTS email             text,
    ADD COLUMN IF NOT EXISTS website           text,
    ADD COLUMN IF NOT EXISTS contact_name      text,
    ADD COLUMN IF NOT EXISTS contact_phone     text,
    ADD COLUMN IF NOT EXISTS asl_num           text,
    ADD COLUMN IF NOT EXISTS asl_expiry_month  text,
    ADD COLUMN IF NOT EXISTS asl_expiry_year   text,
    ADD COLUMN IF NOT EXISTS tdlr              text,
    ADD COLUMN IF NOT EXISTS tdlr_expiry_month text,
    ADD COLUMN IF NOT EXISTS tdlr_expiry_year  text,
    ADD COLUMN IF NOT EXISTS code              text,
    ADD COLUMN IF NOT EXISTS number_of_units   int,
    ADD COLUMN IF NOT EXISTS latitude          text,
    ADD COLUMN IF NOT EXISTS longitude         text,
    ADD COLUMN IF NOT EXISTS is_deleted        boolean NOT NULL DEFAULT false,
    ADD COLUMN IF NOT EXISTS created_by        int,
    ADD COLUMN IF NOT EXISTS created_date      timestamp NOT NULL DEFAULT now(),
    ADD COLUMN IF NOT EXISTS modified_by       int,
    ADD COLUMN IF NOT EXISTS modified_date     timestamp;

-- The Tow Module's own id of a tow it pushed as a dispatch.
ALTER TABLE dbo.dispatch ADD COLUMN IF NOT EXISTS tow_module_id int;

-- Each message the Tow Module pushed, as it came.
CREATE TABLE dbo.tow_module_data_log (
    id                             serial PRIMARY KEY,
    created_date                   timestamp NOT NULL DEFAULT now(),
    tow_module_data_id             text,
    tow_event_type                 text,
    tow_type                       text,
    tow_truck_id                   text,
    ticket_num                     text,
    violation_desc                 text,
    tow_event_comments             text,
    tow_reason                     text,
    vin                            text,
    license_plate                  text,
    license_plate_state            text,
    make                           text,
    color                          text,
    model                          text,
    year                           text,
    tow_from_location              text,
    tow_from_location_gps          text,
    tow_truck_type                 text,
    tow_truck_operator_name        text,
    tow_company                    text,
    tow_company_addr               text,
    tow_to_location                text,
    tow_to_location_gps            text,
    arrival_on_scene_date_time     text,
    departure_from_scene_date_time text,
    tow_to_date_time               text,
    notes                          text,
    create_date_time_from_t        text,
    result                         text,
    tcn                            text
);

-- What a user has seen of a dispatch request of their wrecker: the request, and its notes.
CREATE TABLE dbo.request_notification (
    dispatch_id       int NOT NULL REFERENCES dbo.dispatch,
    user_id           int NOT NULL REFERENCES dbo.users,
    request_seen_date timestamp,
    notes_seen_date   timestamp,
    PRIMARY KEY (dispatch_id, user_id)
);

-- Which controls of a page each role sees.
CREATE TABLE dbo.page_control_permission (
    per_id     serial PRIMARY KEY,
    role_id    int NOT NULL,
    page_id    int NOT NULL,
    control_id int NOT NULL,
    view_hide  boolean NOT NULL DEFAULT true,
    UNIQUE (role_id, page_id, control_id)
);

-- The communications with the agency of a dispatch (calls, e-mails, ...), logged from the screens.
CREATE TABLE dbo.agency_communication (
    communication_id     serial PRIMARY KEY,
    dispatch_id          int NOT NULL REFERENCES dbo.dispatch,
    communication_type   text,
    communication_date   date,
    communication_time   time,
    received_by          text,
    comment              text,
    action_taken         text,
    communication_status text,
    subject              text,
    screen               text,
    created_by           text,
    created_date         timestamp NOT NULL DEFAULT now()
);

-- Citizens' complaints.
CREATE TABLE dbo.complaint_type (
    complaint_type_id int PRIMARY KEY,
    description       text NOT NULL
);

CREATE TABLE dbo.complaint (
    complaint_id      serial PRIMARY KEY,
    complaint_type_id int REFERENCES dbo.complaint_type,
    name              text NOT NULL,
    email             text,
    phone             text,
    complaint_date    timestamp NOT NULL DEFAULT now(),
    description       text,
    created_date      timestamp NOT NULL DEFAULT now(),
    modified_date     timestamp
);
