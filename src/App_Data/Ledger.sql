-- The ledger: schema and seed rows. nProductId: 7 IPO, 8 MF.
CREATE TABLE LedgerDetails
(
    nId INTEGER PRIMARY KEY,
    sClientId TEXT NOT NULL,
    sTxnRefNo TEXT NOT NULL,
    sTransactionDesc TEXT,
    nProductId INTEGER NOT NULL,
    nDebitAmount REAL,
    nCreditAmount REAL,
    nBalanceAmount REAL,
    dtTransactionDate DATETIME NOT NULL
);
INSERT INTO LedgerDetails (sClientId, sTxnRefNo, sTransactionDesc, nProductId, nDebitAmount, nCreditAmount, nBalanceAmount, dtTransactionDate) VALUES
('C001', 'R1001', 'Funds added for IPO', 7, NULL, 5000, 5000, '2026-11-01 09:00:00'),
('C001', 'R1002', 'IPO bid ABC Ltd', 7, 1500, NULL, 3500, '2026-11-02 10:15:00'),
('C001', 'R1003', 'MF purchase XYZ Fund', 8, 500, NULL, 3000, '2026-11-03 11:00:00'),
('C001', 'R1004', 'IPO refund ABC Ltd', 7, NULL, 1500, 4500, '2026-11-05 12:30:00'),
('C001', 'R1005', 'MF redemption XYZ Fund', 8, NULL, 250, 4750, '2026-11-06 14:00:00'),
('C001', 'R1006', 'IPO bid DEF Ltd', 7, 2000, NULL, 2750, '2026-11-08 09:45:00'),
('C001', 'R1007', 'MF SIP XYZ Fund', 8, 100, NULL, 2650, '2026-11-10 10:00:00'),
('C001', 'R1008', 'Funds added for MF', 8, NULL, 1000, 3650, '2026-11-12 16:20:00'),
('C001', 'R1009', 'MF SIP XYZ Fund', 8, 100, NULL, 3550, '2026-11-15 10:00:00'),
('C001', 'R1010', 'IPO bid GHI Ltd', 7, 3000, NULL, 550, '2026-11-18 11:10:00'),
('C001', 'R1011', 'IPO refund GHI Ltd', 7, NULL, 3000, 3550, '2026-11-20 13:00:00'),
('C001', 'R1012', 'MF SIP XYZ Fund', 8, 100, NULL, 3450, '2026-11-25 23:30:00'),
('C002', 'R2001', 'Funds added for IPO', 7, NULL, 8000, 8000, '2026-11-04 09:00:00'),
('C002', 'R2002', 'IPO bid ABC Ltd', 7, 4000, NULL, 4000, '2026-11-25 10:00:00'),
('C002', 'R2003', 'MF purchase XYZ Fund', 8, 1000, NULL, 3000, '2026-11-26 09:30:00');
