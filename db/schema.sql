-- Database obnozo, reached by Form1's connection string, with the two tables that
-- btnCreateKT_Data_Click reads and writes. The month tables mdr_tradeYYYYMM are created by
-- DeleteMonthDataBase. mdr_trade has the columns of a month table.
CREATE DATABASE IF NOT EXISTS obnozo;
USE obnozo;

CREATE TABLE IF NOT EXISTS mdr_trade (
  SERIES_SEQ_NBR  bigint(30) NOT NULL AUTO_INCREMENT,
  TRADE_DATE  int(8) DEFAULT NULL,
  TRADE_TIME  int(6) DEFAULT NULL,
  EXPIRATION_DATE  int(8) DEFAULT NULL,
  PUT_CALL_CODE  varchar(1) DEFAULT NULL,
  EXERCISE_PRICE  decimal(8, 2) DEFAULT NULL,
  TRADE_PRICE  decimal(8, 2) DEFAULT NULL,
  TRADE_SIZE  int(6) DEFAULT NULL,
  UNDERLYING_INSTRUMENT_PRICE  decimal(8, 2) DEFAULT NULL,
  PRIMARY KEY (SERIES_SEQ_NBR)
);

-- One row per trade date, expiry and strike; TRADE_SIZE holds the sum of the trade sizes.
CREATE TABLE IF NOT EXISTS mdr_trade_kt (
  TRADE_DATE  int(8) DEFAULT NULL,
  EXPIRATION_DATE  int(8) DEFAULT NULL,
  EXERCISE_PRICE  decimal(8, 2) DEFAULT NULL,
  TRADE_SIZE  bigint DEFAULT NULL
);
