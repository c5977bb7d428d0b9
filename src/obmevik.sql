-- The database obmevik at version 3.96: its tables and starting rows. Coded columns hold
-- hwClass.CharacterToCoding text. The build makes the file with sqlite3.
CREATE TABLE HWA00 ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, A0000 varchar(255), A0003 varchar(255), A0004 varchar(255), A0005 varchar(100), A0080 varchar(255), HWID int, A0006 varchar(40));
CREATE TABLE HWA01 ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, A0100 int, A0101 varchar(255), A0102 varchar(255), A0104 varchar(255), A0105 varchar(255), A0180 varchar(255), HWID int);
CREATE TABLE HWA02 ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, A0200 int, A0201 varchar(255), A0202 varchar(255), A0203 varchar(255), A0207 int, A0208 varchar(255), A0209 int, A0210 char(1),
  A0211 varchar(255), A0212 varchar(255), A0213 varchar(50), A0214 varchar(50), A0215 varchar(50), A0216 varchar(255), A0218 int, A0219 int, A0220 varchar(255),
  A0222 text, A0223 varchar(255), HWID int, MID int, A0224 char(2), A0225 char(2), A0230 varchar(30), A0226 int);
CREATE TABLE HWA03 ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, HWID int);
CREATE TABLE HWA04 ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, HWID int, A0404 char(10), A0405 char(50));
CREATE TABLE HWS01 ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, S0100 int, S0121 varchar(20), S0122 varchar(10), S0123 varchar(20), S0124 varchar(20), S0125 varchar(10), S0126 varchar(20),
  S0127 varchar(20), S0128 varchar(10), S0129 varchar(20), S0130 varchar(20), S0131 varchar(4), HWID int, S0132 varchar(2), S0133 varchar(3), S0134 char(3), S0135 char(10),
  S0151 char(5), S0152 char(5), S0153 char(5), S0154 char(5), S0155 char(5), S0156 char(5), S0157 char(5), S0158 char(5), S0159 char(5), S0160 char(5), S0161 char(5),
  S0162 char(5), S0163 char(5));
CREATE TABLE HWS02 ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, S0201 varchar(10), S0200 int, S0202 varchar(1), S0203 varchar(1));
CREATE TABLE HWR01 (P0101 int, P0102 int, P0103 int, P0104 int, P0105 varchar(20), P0106 varchar(50), P0100 int);
CREATE TABLE CODE01 ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, C0100 varchar(10), C0101 varchar(50), C0102 varchar(10), C0103 varchar(50), C0104 int);

INSERT INTO HWS02 (ID, S0201, S0200, S0202, S0203) VALUES (1, '3.96', 0, '6', '0');
-- user01, password as the login hint gives it, stored as hwClass.GetMD5 of it
INSERT INTO HWR01 VALUES (0, 0, 1, 0, 'user01', 'e5f63fd5f834103e2969a9575e7fd5f8', 0);
INSERT INTO HWS01 (S0100, S0121, S0122, S0123, S0124, S0125, S0126, S0127, S0128, S0129, S0130, S0131, S0132, S0133, S0134, S0135,
  S0151, S0152, S0153, S0154, S0155, S0156, S0157, S0158, S0159, S0160, S0161, S0162, S0163)
  VALUES (0, '黑体', '22', 'black', '黑体', '14', 'black', '宋体', '10.5', 'black', '21|29.7', '0000', '01', '0', '100', '0000000000',
  '2.5', '2.5', '2.5', '2.5', '30', '66', '30', '30', '60', '0', '24', '50', '24');
INSERT INTO CODE01 (C0100, C0101, C0102, C0103, C0104) VALUES ('00', '吉时', '3', '生辰代码', 0), ('01', '子', '3', '生辰代码', 1),
  ('02', '丑', '3', '生辰代码', 2), ('03', '寅', '3', '生辰代码', 3), ('04', '卯', '3', '生辰代码', 4), ('05', '辰', '3', '生辰代码', 5),
  ('06', '巳', '3', '生辰代码', 6), ('07', '午', '3', '生辰代码', 7), ('08', '未', '3', '生辰代码', 8), ('09', '申', '3', '生辰代码', 9),
  ('10', '酉', '3', '生辰代码', 10), ('11', '戌', '3', '生辰代码', 11), ('12', '亥', '3', '生辰代码', 12),
  ('5', '旁系·男', '20', '世系类别', 6), ('6', '旁系·女', '20', '世系类别', 7);
