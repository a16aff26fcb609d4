-- Procedures of the dashboard (one function a procedure): counts and sums of dispatches, tows,
-- received, released and auctioned vehicles and fees. Details count all rows, the current year, month
-- and day; month-wise counts the current year by month; recent-year counts the current and the four
-- previous years; reason-wise and section-wise group by towing reason or storage section, and their
-- total counts all rows.

-- The four counts of the details: all dates, those of the current year, month and day.
CREATE OR REPLACE FUNCTION dbo.dashboard_period_counts(dates timestamp[])
RETURNS TABLE (total int, year_count int, month_count int, day_count int)
LANGUAGE sql STABLE AS $$
    SELECT count(*)::int,
           count(*) FILTER (WHERE date_trunc('year', d) = date_trunc('year', localtimestamp))::int,
           count(*) FILTER (WHERE date_trunc('month', d) = date_trunc('month', localtimestamp))::int,
           count(*) FILTER (WHERE d::date = current_date)::int
      FROM unnest($1) d
$$;

-- The dates of the current year, counted in all and by month.
CREATE OR REPLACE FUNCTION dbo.dashboard_month_counts(dates timestamp[])
RETURNS TABLE (year_count int, jan int, feb int, mar int, apr int, may int, jun int, jul int, aug int, sep int,
               oct int, nov int, "dec" int)
LANGUAGE sql STABLE AS $$
    SELECT count(*)::int,
           count(*) FILTER (WHERE extract(month FROM d) = 1)::int,
           count(*) FILTER (WHERE extract(month FROM d) = 2)::int,
           count(*) FILTER (WHERE extract(month FROM d) = 3)::int,
           count(*) FILTER (WHERE extract(month FROM d) = 4)::int,
           count(*) FILTER (WHERE extract(month FROM d) = 5)::int,
           count(*) FILTER (WHERE extract(month FROM d) = 6)::int,
           count(*) FILTER (WHERE extract(month FROM d) = 7)::int,
           count(*) FILTER (WHERE extract(month FROM d) = 8)::int,
           count(*) FILTER (WHERE extract(month FROM d) = 9)::int,
           count(*) FILTER (WHERE extract(month FROM d) = 10)::int,
           count(*) FILTER (WHERE extract(month FROM d) = 11)::int,
           count(*) FILTER (WHERE extract(month FROM d) = 12)::int
      FROM unnest($1) d
     WHERE date_trunc('year', d) = date_trunc('year', localtimestamp)
$$;

-- The dates of the current and the four previous years: in all, then the five years, then their counts.
CREATE OR REPLACE FUNCTION dbo.dashboard_recent_year_counts(dates timestamp[])
RETURNS TABLE (total int, current_year int, previous_year int, previous_second_year int, previous_third_year int,
               previous_four_year int, current_year_count int, previous_year_count int,
               previous_second_year_count int, previous_third_year_count int, previous_four_count int)
LANGUAGE sql STABLE AS $$
    SELECT count(d)::int, y, y - 1, y - 2, y - 3, y - 4,
           count(d) FILTER (WHERE extract(year FROM d) = y - 0)::int,
           count(d) FILTER (WHERE extract(year FROM d) = y - 1)::int,
           count(d) FILTER (WHERE extract(year FROM d) = y - 2)::int,
           count(d) FILTER (WHERE extract(year FROM d) = y - 3)::int,
           count(d) FILTER (WHERE extract(year FROM d) = y - 4)::int
      FROM (SELECT extract(year FROM localtimestamp)::int AS y) n
      LEFT JOIN unnest($1) d ON extract(year FROM d) BETWEEN n.y - 4 AND n.y
     GROUP BY y
$$;

-- Dispatches (not deleted), by their request date, else the date they were saved.

-- Dispatches: all, this year, this month, today.
CREATE OR REPLACE FUNCTION dbo.getdispatchsummary()
RETURNS TABLE ("TotalDispatchCount" int, "TotalDispatchYearCount" int, "TotalDispatchMonthCount" int,
               "TotalDispatchDayCount" int)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo.dashboard_period_counts(ARRAY(
        SELECT coalesce(d.request_date_time, d.created_date) FROM dbo.dispatch d WHERE NOT d.delete_flag))
$$;

-- Dispatches of the current year by month.
CREATE OR REPLACE FUNCTION dbo.getdispatchsummarymonthwise()
RETURNS TABLE ("TotalDispatchYearCount" int, "JanCount" int, "FebCount" int, "MarCount" int, "AprCount" int,
               "MayCount" int, "JunCount" int, "JulCount" int, "AugCount" int, "SepCount" int, "OctCount" int,
               "NovCount" int, "DecCount" int)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo.dashboard_month_counts(ARRAY(
        SELECT coalesce(d.request_date_time, d.created_date) FROM dbo.dispatch d WHERE NOT d.delete_flag))
$$;

-- Dispatches of the current and the four previous years.
CREATE OR REPLACE FUNCTION dbo.getdispatchsummaryrecentyear1()
RETURNS TABLE ("TotalDispatchYearCount" int, "CurrentYear" int, "PreviousYear" int, "PreviousSecondYear" int,
               "PreviousThirdYear" int, "PreviousFourYear" int, "CurrentYearCount" int, "PreviousYearCount" int,
               "PreviousSecondYearCount" int, "PreviousThirdYearCount" int, "PreviousFourCount" int)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo.dashboard_recent_year_counts(ARRAY(
        SELECT coalesce(d.request_date_time, d.created_date) FROM dbo.dispatch d WHERE NOT d.delete_flag))
$$;

-- Dispatches by towing reason, with the count of all dispatches.
CREATE OR REPLACE FUNCTION dbo.getdispatchsummarytowreasonwise()
RETURNS TABLE ("TowReasonCount" int, "TowReason" text, "TotalDispatches" int)
LANGUAGE sql STABLE AS $$
    SELECT count(*)::int, r.description,
           (SELECT count(*) FROM dbo.dispatch a WHERE NOT a.delete_flag)::int
      FROM dbo.dispatch d
      JOIN dbo.towing_reason r ON r.towing_reason_id = d.tow_reason_id
     WHERE NOT d.delete_flag
     GROUP BY r.towing_reason_id, r.description
     ORDER BY r.description
$$;

-- Tows, by their tow date.

-- Tows: all, this year, this month, today.
CREATE OR REPLACE FUNCTION dbo.gettowingsummary1()
RETURNS TABLE ("TotalTowingCount" int, "TotalTowingYearCount" int, "TotalTowingMonthCount" int,
               "TotalTowingDayCount" int)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo.dashboard_period_counts(ARRAY(
        SELECT t.tow_date FROM dbo.towing t WHERE t.tow_date IS NOT NULL))
$$;

-- Released tows, by their release date.

-- Released tows: all, this year, this month, today.
CREATE OR REPLACE FUNCTION dbo.getreleasedsummary1()
RETURNS TABLE ("TotalReleasedCount" int, "TotalReleasedYearCount" int, "TotalReleasedMonthCount" int,
               "TotalReleasedDayCount" int)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo.dashboard_period_counts(ARRAY(
        SELECT t.released_date FROM dbo.towing t WHERE t.released_date IS NOT NULL))
$$;

-- Released tows of the current year by month.
CREATE OR REPLACE FUNCTION dbo.getreleasedsummarymonthwise()
RETURNS TABLE ("TotalReleasedYearCount" int, "JanCount" int, "FebCount" int, "MarCount" int, "AprCount" int,
               "MayCount" int, "JunCount" int, "JulCount" int, "AugCount" int, "SepCount" int, "OctCount" int,
               "NovCount" int, "DecCount" int)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo.dashboard_month_counts(ARRAY(
        SELECT t.released_date FROM dbo.towing t WHERE t.released_date IS NOT NULL))
$$;

-- Released tows of the current and the four previous years.
CREATE OR REPLACE FUNCTION dbo.getreleasedsummaryrecentyear()
RETURNS TABLE ("TotalReleasedRecentYearsCount" int, "CurrentYear" int, "PreviousYear" int, "PreviousSecondYear" int,
               "PreviousThirdYear" int, "PreviousFourYear" int, "CurrentYearCount" int, "PreviousYearCount" int,
               "PreviousSecondYearCount" int, "PreviousThirdYearCount" int, "PreviousFourCount" int)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo.dashboard_recent_year_counts(ARRAY(
        SELECT t.released_date FROM dbo.towing t WHERE t.released_date IS NOT NULL))
$$;

-- Released tows by towing reason, with the count of all released tows.
CREATE OR REPLACE FUNCTION dbo.getreleasedsummarytowreasonwise()
RETURNS TABLE ("TowReasonCount" int, "TowReason" text, "TotalReleased" int)
LANGUAGE sql STABLE AS $$
    SELECT count(*)::int, r.description,
           (SELECT count(*) FROM dbo.towing a WHERE a.released_date IS NOT NULL)::int
      FROM dbo.towing t
      JOIN dbo.towing_reason r ON r.towing_reason_id = t.towing_reason_id
     WHERE t.released_date IS NOT NULL
     GROUP BY r.towing_reason_id, r.description
     ORDER BY r.description
$$;

-- Tows received into a lot, by their received date.

-- Received tows of the current year by month.
CREATE OR REPLACE FUNCTION dbo.getreceivedsummarymonthwise()
RETURNS TABLE ("TotalReceivedYearCount" int, "JanCount" int, "FebCount" int, "MarCount" int, "AprCount" int,
               "MayCount" int, "JunCount" int, "JulCount" int, "AugCount" int, "SepCount" int, "OctCount" int,
               "NovCount" int, "DecCount" int)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo.dashboard_month_counts(ARRAY(
        SELECT t.received_date FROM dbo.towing t WHERE t.received_date IS NOT NULL))
$$;

-- Received tows of the current and the four previous years.
CREATE OR REPLACE FUNCTION dbo.getreceivedsummaryrecentyear()
RETURNS TABLE ("TotalReceivedRecentYearsCount" int, "CurrentYear" int, "PreviousYear" int, "PreviousSecondYear" int,
               "PreviousThirdYear" int, "PreviousFourYear" int, "CurrentYearCount" int, "PreviousYearCount" int,
               "PreviousSecondYearCount" int, "PreviousThirdYearCount" int, "PreviousFourCount" int)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo.dashboard_recent_year_counts(ARRAY(
        SELECT t.received_date FROM dbo.towing t WHERE t.received_date IS NOT NULL))
$$;

-- Received tows by towing reason, with the count of all received tows.
CREATE OR REPLACE FUNCTION dbo.getreceivedsummarytowreasonwise()
RETURNS TABLE ("TowReasonCount" int, "TowReason" text, "TotalReceived" int)
LANGUAGE sql STABLE AS $$
    SELECT count(*)::int, r.description,
           (SELECT count(*) FROM dbo.towing a WHERE a.received_date IS NOT NULL)::int
      FROM dbo.towing t
      JOIN dbo.towing_reason r ON r.towing_reason_id = t.towing_reason_id
     WHERE t.received_date IS NOT NULL
     GROUP BY r.towing_reason_id, r.description
     ORDER BY r.description
$$;

-- Received tows by the storage section of their space (lot and section name), with the count of all
-- received tows.
CREATE OR REPLACE FUNCTION dbo.getreceivedsummarysectionwise()
RETURNS TABLE ("TowSectionCount" int, "Section" text, "TotalReceivedCount" int)
LANGUAGE sql STABLE AS $$
    SELECT count(*)::int, l.location_name || ' - ' || s.section_name,
           (SELECT count(*) FROM dbo.towing a WHERE a.received_date IS NOT NULL)::int
      FROM dbo.towing t
      JOIN dbo.row_space p ON p.space_id = t.space_id
      JOIN dbo.section_row w ON w.row_id = p.row_id
      JOIN dbo.storage_section s ON s.section_id = w.section_id
      JOIN dbo.storage_lot l ON l.storage_id = s.storage_id
     WHERE t.received_date IS NOT NULL
     GROUP BY l.location_name, s.section_id, s.section_name
     ORDER BY l.location_name, s.section_name
$$;

-- Fee lines of tows (not deleted), by the date they were last saved.

-- Fee lines of the current year by month.
CREATE OR REPLACE FUNCTION dbo.getfeessummarymonthwise()
RETURNS TABLE ("TotalFeesYearCount" int, "JanCount" int, "FebCount" int, "MarCount" int, "AprCount" int,
               "MayCount" int, "JunCount" int, "JulCount" int, "AugCount" int, "SepCount" int, "OctCount" int,
               "NovCount" int, "DecCount" int)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo.dashboard_month_counts(ARRAY(
        SELECT f.modified_date FROM dbo.release_fee f WHERE NOT f.is_deleted))
$$;

-- Fee lines of the current and the four previous years.
CREATE OR REPLACE FUNCTION dbo.getfeessummaryrecentyear()
RETURNS TABLE ("TotalFeesRecentYearsCount" int, "CurrentYear" int, "PreviousYear" int, "PreviousSecondYear" int,
               "PreviousThirdYear" int, "PreviousFourYear" int, "CurrentYearCount" int, "PreviousYearCount" int,
               "PreviousSecondYearCount" int, "PreviousThirdYearCount" int, "PreviousFourCount" int)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo.dashboard_recent_year_counts(ARRAY(
        SELECT f.modified_date FROM dbo.release_fee f WHERE NOT f.is_deleted))
$$;

-- The amount of the fee lines of each charge type, with the count of all fee lines.
CREATE OR REPLACE FUNCTION dbo.getfeessummaryfeetypewise()
RETURNS TABLE ("Amount" numeric, "FeeType" text, "TotalFeesCount" int)
LANGUAGE sql STABLE AS $$
    SELECT sum(f.total), c.description,
           (SELECT count(*) FROM dbo.release_fee a WHERE NOT a.is_deleted)::int
      FROM dbo.release_fee f
      JOIN dbo.charge_type c ON c.charge_type_id = f.charge_type_id
     WHERE NOT f.is_deleted
     GROUP BY c.charge_type_id, c.description
     ORDER BY c.description
$$;

-- Tows sold at auction (their auction row has a bidder), by the auction's date.

-- The amounts of the sales (the sale price, the winning bid until the auction closes): all, this
-- year, this month, today.
CREATE OR REPLACE FUNCTION dbo.getauctionfeessummary1()
RETURNS TABLE ("TotalAuctionAmount" float8, "TotalAuctionYear" float8, "TotalAuctionMonth" float8,
               "TotalAuctionDay" float8)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(sum(s.amount), 0)::float8,
           coalesce(sum(s.amount) FILTER (WHERE date_trunc('year', s.at) = date_trunc('year', localtimestamp)), 0)::float8,
           coalesce(sum(s.amount) FILTER (WHERE date_trunc('month', s.at) = date_trunc('month', localtimestamp)), 0)::float8,
           coalesce(sum(s.amount) FILTER (WHERE s.at::date = current_date), 0)::float8
      FROM (SELECT a.auction_date AS at, coalesce(d.sale_price, d.bid_amount) AS amount
              FROM dbo.auction_detail d
              JOIN dbo.auction a ON a.auction_id = d.auction_id
             WHERE d.bidder_id IS NOT NULL) s
$$;

-- Tows sold at auctions of the current year by month.
CREATE OR REPLACE FUNCTION dbo.getauctionedsummarymonthwise()
RETURNS TABLE ("TotalAuctionedYearCount" int, "JanCount" int, "FebCount" int, "MarCount" int, "AprCount" int,
               "MayCount" int, "JunCount" int, "JulCount" int, "AugCount" int, "SepCount" int, "OctCount" int,
               "NovCount" int, "DecCount" int)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo.dashboard_month_counts(ARRAY(
        SELECT a.auction_date FROM dbo.auction_detail d JOIN dbo.auction a ON a.auction_id = d.auction_id
         WHERE d.bidder_id IS NOT NULL))
$$;

-- Tows sold at auctions of the current and the four previous years.
CREATE OR REPLACE FUNCTION dbo.getauctionedsummaryrecentyear()
RETURNS TABLE ("TotalAuctionedYearCount" int, "CurrentYear" int, "PreviousYear" int, "PreviousSecondYear" int,
               "PreviousThirdYear" int, "PreviousFourYear" int, "CurrentYearCount" int, "PreviousYearCount" int,
               "PreviousSecondYearCount" int, "PreviousThirdYearCount" int, "PreviousFourCount" int)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo.dashboard_recent_year_counts(ARRAY(
        SELECT a.auction_date FROM dbo.auction_detail d JOIN dbo.auction a ON a.auction_id = d.auction_id
         WHERE d.bidder_id IS NOT NULL))
$$;

-- Tows sold at auction by towing reason, with the count of all sold tows.
CREATE OR REPLACE FUNCTION dbo.getauctionedsummarytowreasonwise()
RETURNS TABLE ("TowReasonCount" int, "TowReason" text, "TotalAuctionedCount" int)
LANGUAGE sql STABLE AS $$
    SELECT count(*)::int, r.description,
           (SELECT count(*) FROM dbo.auction_detail a WHERE a.bidder_id IS NOT NULL)::int
      FROM dbo.auction_detail d
      JOIN dbo.towing t ON t.towing_id = d.towing_id
      JOIN dbo.towing_reason r ON r.towing_reason_id = t.towing_reason_id
     WHERE d.bidder_id IS NOT NULL
     GROUP BY r.towing_reason_id, r.description
     ORDER BY r.description
$$;
