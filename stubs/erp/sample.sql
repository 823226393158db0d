-- A few rows of the ERP database stand-in to start the program with (dates around today).
INSERT INTO adr__Ewid VALUES
 (1, 1, 8, 'Stalbud Sp. z o.o.', 'Stalbud Spółka z ograniczoną odpowiedzialnością', 'STALBUD', 'ul. Przemysłowa 5', '60-101', 'Poznań', '777-000-11-22'),
 (2, 2, 1, 'Hurtownia Metali Kowalski', 'Hurtownia Metali Jan Kowalski', 'KOWALSKI', 'ul. Długa 12', '00-950', 'Warszawa', '525-111-22-33'),
 (3, 3, 1, 'Laser-Tech s.c.', 'Laser-Tech Nowak i Wiśniewski s.c.', 'LASERTECH', 'ul. Krótka 3', '30-001', 'Kraków', '676-222-33-44'),
 (4, 4, 1, 'Blachy Polskie S.A.', 'Blachy Polskie Spółka Akcyjna', 'BLACHY', 'al. Stalowa 100', '40-001', 'Katowice', '634-333-44-55');
INSERT INTO Ban_Rachunki (KnbLp, IdObiektu, Numer) VALUES
 (1, 1, '12102040270000110200000001'), (2, 1, '34114020040000300201355387'),
 (3, 2, '61109010140000071219812874'), (4, 2, '27124010371111001012345678'),
 (5, 3, '83105014451000002276470461');
INSERT INTO nz__Finanse (nzf_IdObiektu, nzf_Typ, nzf_NumerPelny, nzf_Data, nzf_TerminPlatnosci, nzf_WartoscPierwotna, nzf_Wartosc) VALUES
 (2, 2, 'FZ 101/2026', CURDATE() - INTERVAL 24 DAY, CURDATE() - INTERVAL 10 DAY, 1230.00, 1230.00),
 (2, 2, 'FZ 115/2026', CURDATE() - INTERVAL 5 DAY, CURDATE() + INTERVAL 2 DAY, 615.50, 615.50),
 (3, 2, 'FV/2026/12/7', CURDATE() - INTERVAL 14 DAY, CURDATE(), 2460.00, 1460.00),
 (3, 2, 'FV/2026/11/30', CURDATE() - INTERVAL 60 DAY, CURDATE() - INTERVAL 40 DAY, 369.00, 369.00),
 (4, 2, 'BP/884/2026', CURDATE() - INTERVAL 3 DAY, CURDATE() + INTERVAL 11 DAY, 9840.00, 9840.00),
 (2, 1, 'FS 12/2026', CURDATE() - INTERVAL 8 DAY, CURDATE() + INTERVAL 6 DAY, 500.00, 500.00);
INSERT INTO pd_Uzytkownik VALUES (1, 'Szef', 'Jan', 'Kowalski', ''), (2, 'Anna', 'Anna', 'Nowak', 'anna1');
INSERT INTO fl__Flagi VALUES (1, 'Pilne', 1), (2, 'Wstrzymane', 1);
INSERT INTO fl_Wartosc VALUES (1, 1, 1, 'Zapłacić przed końcem tygodnia'), (5, 2, 1, 'Czekamy na korektę');
INSERT INTO tw__Towar VALUES (1, 'BL-2', 'Blacha stalowa 2 mm', 1), (2, 'US-LAS', 'Cięcie laserem', 2),
 (3, 'US-GIE', 'Gięcie blach', 2), (4, 'DET-01', 'Wspornik kątowy', 1);
INSERT INTO dok__Dokument VALUES (1, 'ZK 1/2026', 2, CURDATE() - INTERVAL 7 DAY), (2, 'ZK 2/2026', 3, CURDATE() - INTERVAL 2 DAY);
INSERT INTO dok_Pozycja VALUES (1, 1, 4, 'Wspornik kątowy 40x40', 'ocynk'), (2, 1, 1, 'Blacha 1000x2000', 'cięcie na wymiar'),
 (3, 2, 4, 'Wspornik kątowy 60x60', '');
