-- The logbook tables that LogbookDatabase checks and writes, in their plainest working form:
-- STATIONS only has to exist; log4OM_QSO_DATA holds one row a contact.
CREATE TABLE STATIONS (Callsign TEXT);
CREATE TABLE log4OM_QSO_DATA (
    HistorySortOrderNumber INTEGER,
    QsoCall TEXT,
    QsoFreq TEXT,
    QsoMod TEXT,
    QsoBand TEXT,
    QsoSend TEXT,
    QsoRec TEXT,
    QsoStart TEXT,
    QsoEnd TEXT,
    QsoResync TEXT,
    QsoSear TEXT,
    QsoId TEXT,
    QsoX TEXT,
    DataSource TEXT,
    QslViaHrd TEXT,
    LotW_QSLRDATE TEXT,
    QsoRemarks TEXT,
    Operator_AT_Creation TEXT
);
