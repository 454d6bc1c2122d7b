-- Database of the Report Designer (MariaDB 10.11): the formats it stores and the procedures it calls
-- through SystemClass.GlobalConnection. Loaded by `bash db/start` (which also starts the server).
-- Column names are qualified with a table alias inside the procedures, because a procedure
-- parameter of the same name would otherwise be read in their place.

CREATE DATABASE IF NOT EXISTS reportdesigner CHARACTER SET utf8mb4;
USE reportdesigner;

CREATE TABLE IF NOT EXISTS tblFormat_Mas (
    PKFormatID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FormatName VARCHAR(200) NOT NULL,
    TranName VARCHAR(200) NULL,
    Alias VARCHAR(50) NULL,
    Format LONGTEXT NULL,
    UserID VARCHAR(50) NULL,
    IsDefault BOOLEAN NOT NULL DEFAULT 0
);

-- Saved settings of a report, per user (ParameterName / ParameterValue pairs).
CREATE TABLE IF NOT EXISTS tblRptParameter (
    PKRptParameterID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    RptName VARCHAR(200) NOT NULL,
    UserID VARCHAR(50) NULL,
    ParameterName VARCHAR(200) NOT NULL,
    ParameterValue VARCHAR(4000) NULL
);

-- Products and their lots, whose columns the barcode designer offers as label fields.
CREATE TABLE IF NOT EXISTS tblProd_Mas (
    PKProdID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Product VARCHAR(200) NOT NULL,
    Brand VARCHAR(200) NULL,
    Strength VARCHAR(100) NULL,
    NameToDisplay VARCHAR(200) NULL,
    NameToPrint VARCHAR(200) NULL,
    Alias VARCHAR(100) NULL,
    Category VARCHAR(200) NULL,
    GroupName VARCHAR(200) NULL,
    ShelfID VARCHAR(50) NULL,
    SellLoose BOOLEAN NOT NULL DEFAULT 0,
    IsBarCodeApplied BOOLEAN NOT NULL DEFAULT 0,
    IsUniqueIDApplied INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tblProdLot_Dtl (
    PKLotID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FKProdID BIGINT NOT NULL,
    FKLocationID BIGINT NULL,
    LotCurQty DECIMAL(18,3) NOT NULL DEFAULT 0,
    Barcode VARCHAR(100) NULL
);

-- The company's own values (one row).
CREATE TABLE IF NOT EXISTS tblSysDefComp (
    CompanyName VARCHAR(200) NULL,
    Address VARCHAR(500) NULL,
    Phone VARCHAR(100) NULL,
    Email VARCHAR(200) NULL
);

DELIMITER //

-- The transactions that have formats: one row per TranName and Alias.
CREATE OR REPLACE PROCEDURE uspGetFormatName()
BEGIN
    SELECT DISTINCT f.TranName, f.Alias FROM tblFormat_Mas f ORDER BY f.TranName;
END //

-- The formats of one transaction alias; all of them when FormatName is empty.
CREATE OR REPLACE PROCEDURE uspGetFormatByTranName(IN TranAlias VARCHAR(50), IN FormatName VARCHAR(200))
BEGIN
    SELECT f.PKFormatID, f.FormatName, f.Format FROM tblFormat_Mas f
    WHERE f.Alias = TranAlias AND (IFNULL(FormatName, '') = '' OR f.FormatName = FormatName)
    ORDER BY f.FormatName;
END //

-- The formats whose name starts with Prefix; all of them when Prefix is NULL.
CREATE OR REPLACE PROCEDURE uspGetFormat(IN Prefix VARCHAR(200))
BEGIN
    SELECT f.PKFormatID, f.FormatName, f.Alias FROM tblFormat_Mas f
    WHERE Prefix IS NULL OR f.FormatName LIKE CONCAT(Prefix, '%')
    ORDER BY f.FormatName;
END //

-- Value, display and filter column of a table's rows. FilterExp is "Column='value'"; the value is
-- compared with FilterColName as a parameter.
CREATE OR REPLACE PROCEDURE uspGetFilterListAll(IN TableName VARCHAR(64), IN ValueMemberName VARCHAR(64),
    IN DisplayMemberName VARCHAR(64), IN FilterColName VARCHAR(64), IN FilterExp VARCHAR(4000))
BEGIN
    DECLARE v VARCHAR(4000) DEFAULT TRIM(FilterExp);
    SET @sqlFilterList = CONCAT('SELECT `', REPLACE(ValueMemberName, '`', '``'), '`, `',
        REPLACE(DisplayMemberName, '`', '``'), '`, `', REPLACE(FilterColName, '`', '``'), '` FROM `',
        REPLACE(TableName, '`', '``'), '`');
    SET v = TRIM(SUBSTRING(TRIM(SUBSTRING(v, CHAR_LENGTH(FilterColName) + 1)), 2));
    IF CHAR_LENGTH(v) >= 2 AND LEFT(v, 1) = '''' AND RIGHT(v, 1) = '''' THEN
        SET v = REPLACE(SUBSTRING(v, 2, CHAR_LENGTH(v) - 2), '''''', '''');
    END IF;
    SET @sqlFilterList = CONCAT(@sqlFilterList, ' WHERE `', REPLACE(FilterColName, '`', '``'), '` = ?');
    SET @sqlFilterValue = v;
    PREPARE stmt FROM @sqlFilterList;
    EXECUTE stmt USING @sqlFilterValue;
    DEALLOCATE PREPARE stmt;
END //

-- Stores a new format and returns its PKFormatID. The name the user gave comes as TranName and
-- goes to the FormatName column; the transaction's name comes as FormatName and goes to TranName.
CREATE OR REPLACE PROCEDURE uspFormatAdd(IN Format LONGTEXT, IN FormatName VARCHAR(200), IN UserID VARCHAR(50),
    IN TranName VARCHAR(200), IN Alias VARCHAR(50), IN IsDefault BOOLEAN)
BEGIN
    INSERT INTO tblFormat_Mas (FormatName, TranName, Alias, Format, UserID, IsDefault)
    VALUES (TranName, FormatName, Alias, Format, UserID, IFNULL(IsDefault, 0));
    SELECT CAST(LAST_INSERT_ID() AS SIGNED) AS PKFormatID;
END //

-- Rewrites the layout of a format. TranName is what the caller knows the format by; the row is
-- found by FormatID alone.
CREATE OR REPLACE PROCEDURE uspFormatUpdate(IN TranName VARCHAR(200), IN Format LONGTEXT, IN FormatID BIGINT,
    IN IsDefault BOOLEAN)
BEGIN
    UPDATE tblFormat_Mas f SET f.Format = Format, f.IsDefault = IFNULL(IsDefault, 0)
    WHERE f.PKFormatID = FormatID;
END //

CREATE OR REPLACE PROCEDURE uspFormatDelete(IN PKFormatID BIGINT)
BEGIN
    DELETE FROM tblFormat_Mas WHERE tblFormat_Mas.PKFormatID = PKFormatID;
END //

CREATE OR REPLACE PROCEDURE uspRptParameterGet(IN RptName VARCHAR(200), IN UserID VARCHAR(50))
BEGIN
    SELECT p.ParameterName, p.ParameterValue FROM tblRptParameter p
    WHERE p.RptName = RptName AND p.UserID = UserID
    ORDER BY p.PKRptParameterID;
END //

-- The products whose PKProdID is one of the <PKID> values of the MainIDs XML (LocationIds is not
-- read: the caller passes NULL).
CREATE OR REPLACE PROCEDURE uspPrintBarcodeProductGet(IN MainIDs LONGTEXT, IN LocationIds VARCHAR(4000))
BEGIN
    DECLARE ids LONGTEXT DEFAULT REPLACE(TRIM(ExtractValue(IFNULL(MainIDs, ''), '//PKID')), ' ', ',');
    SELECT p.PKProdID, p.Product, p.Brand, p.Strength, p.NameToDisplay, p.NameToPrint, p.Alias, p.Category,
        p.GroupName, p.ShelfID, p.SellLoose, p.IsBarCodeApplied, p.IsUniqueIDApplied
    FROM tblProd_Mas p
    WHERE FIND_IN_SET(p.PKProdID, ids) > 0
    ORDER BY p.PKProdID;
END //

-- The lots of those products.
CREATE OR REPLACE PROCEDURE uspPrintBarcodeProductLotGet(IN MainIDs LONGTEXT, IN LocationIds VARCHAR(4000))
BEGIN
    DECLARE ids LONGTEXT DEFAULT REPLACE(TRIM(ExtractValue(IFNULL(MainIDs, ''), '//PKID')), ' ', ',');
    SELECT l.PKLotID, l.FKProdID, l.FKLocationID, l.LotCurQty, l.Barcode
    FROM tblProdLot_Dtl l
    WHERE FIND_IN_SET(l.FKProdID, ids) > 0
    ORDER BY l.PKLotID;
END //

CREATE OR REPLACE PROCEDURE UspGetSysDefCompValues()
BEGIN
    SELECT c.CompanyName, c.Address, c.Phone, c.Email FROM tblSysDefComp c LIMIT 1;
END //

DELIMITER ;
