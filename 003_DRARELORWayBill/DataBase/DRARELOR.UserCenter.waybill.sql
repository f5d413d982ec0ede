-- Schema of the user-center database the waybill program reads when started on its own (UserConfig.xml
-- UserCenterDbConnection): the system parameters (SystemParameter, read by BillHelper.GetParameter and the picture forms)
-- the goods types of the entry form (ITEMSGOODSTYPE, CommonValidate.BindDataToCmb), the areas (BaseArea) and the sites (BaseOrganize).
-- Where a shell signs the user in, its own user-center database is used instead.
CREATE TABLE IF NOT EXISTS [SystemParameter] (
    [Id] VARCHAR2(50) PRIMARY KEY,
    [CategoryCode] VARCHAR2(50),
    [ParameterId] VARCHAR2(50),
    [ParameterCode] VARCHAR2(50),
    [ParameterContent] VARCHAR2(2000),
    [Worked] NUMBER(1) DEFAULT 0,
    [Enabled] NUMBER(1) DEFAULT 1,
    [DeletionStateCode] NUMBER(1) DEFAULT 0,
    [SortCode] INTEGER,
    [Description] VARCHAR2(200),
    [CreateOn] DATE,
    [CreateUserId] VARCHAR2(50),
    [CreateBy] VARCHAR2(50),
    [ModifiedOn] DATE,
    [ModifiedUserId] VARCHAR2(50),
    [ModifiedBy] VARCHAR2(50)
);
CREATE TABLE IF NOT EXISTS [ITEMSGOODSTYPE] (
    [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [PARENTID] NUMBER(18,2),
    [DESCRIPTION] VARCHAR2(200),
    [Enabled] NUMBER(18,2),
    [ModifiedUserId] VARCHAR2(200),
    [SortCode] NUMBER(18,2),
    [ISPUBLIC] NUMBER(18,2),
    [CreateBy] VARCHAR2(200),
    [CreateOn] DATE,
    [ITEMVALUE] VARCHAR2(200),
    [CreateUserId] VARCHAR2(200),
    [ALLOWDELETE] NUMBER(18,2),
    [ModifiedOn] DATE,
    [ITEMNAME] VARCHAR2(200),
    [ALLOWEDIT] NUMBER(18,2),
    [ModifiedBy] VARCHAR2(200),
    [ITEMCODE] VARCHAR2(200),
    [DeletionStateCode] NUMBER(18,2)
);
-- The areas (province, city, district) of the entry form's area lookups (CommonValidate.GetArea through BaseAreaManager).
CREATE TABLE IF NOT EXISTS [BaseArea] (
    [Id] VARCHAR2(50) PRIMARY KEY,
    [ParentId] VARCHAR2(50),
    [Code] VARCHAR2(50),
    [FullName] VARCHAR2(200),
    [ShortName] VARCHAR2(200),
    [Layer] INTEGER,
    [Province] VARCHAR2(100),
    [City] VARCHAR2(100),
    [District] VARCHAR2(100),
    [SimpleSpelling] VARCHAR2(100),
    [QuickQuery] VARCHAR2(100),
    [Postalcode] VARCHAR2(20),
    [AllowGoodsPay] NUMBER(1) DEFAULT 0,
    [AllowToPay] NUMBER(1) DEFAULT 0,
    [Enabled] NUMBER(1) DEFAULT 1,
    [DeletionStateCode] NUMBER(1) DEFAULT 0,
    [SortCode] INTEGER
);
-- The sites (BaseOrganize): the user's site and its area (CommonValidate.GetCurrentSiteArea, the image-entry forms).
CREATE TABLE IF NOT EXISTS [BaseOrganize] (
    [Id] VARCHAR2(50) PRIMARY KEY,
    [ParentId] VARCHAR2(50),
    [Code] VARCHAR2(50),
    [ShortName] VARCHAR2(200),
    [FullName] VARCHAR2(200),
    [CategoryCode] VARCHAR2(50),
    [ParentName] VARCHAR2(200),
    [Province] VARCHAR2(100),
    [City] VARCHAR2(100),
    [District] VARCHAR2(100),
    [ProvinceId] VARCHAR2(50),
    [CityId] VARCHAR2(50),
    [DistrictId] VARCHAR2(50),
    [CompanyId] VARCHAR2(50),
    [CompanyCode] VARCHAR2(50),
    [CompanyName] VARCHAR2(200),
    [CostCenter] VARCHAR2(200),
    [CostCenterId] VARCHAR2(50),
    [FinancialCenter] VARCHAR2(200),
    [FinancialCenterId] VARCHAR2(50),
    [WeightRatio] NUMBER(18,2),
    [Address] VARCHAR2(500),
    [OuterPhone] VARCHAR2(100),
    [Enabled] NUMBER(1) DEFAULT 1,
    [DeletionStateCode] NUMBER(1) DEFAULT 0,
    [SortCode] INTEGER
);
-- The currency rates (港币 to 人民币) the print-data import converts Hong Kong amounts with (FrmImportDataByDRARELORPrint).
CREATE TABLE IF NOT EXISTS [ItemsDrarelorCurrencyTransfer] (
    [Id] decimal(22,0) NOT NULL,
    [ItemCode] TEXT(20),
    [ItemName] TEXT(30) NOT NULL,
    [ItemValue] TEXT(20),
    [Enabled] INTEGER NOT NULL,
    [DeletionStateCode] INTEGER,
    [SortCode] decimal(22,0),
    [Description] TEXT(800),
    [ModifiedOn] date,
    CONSTRAINT [] PRIMARY KEY ([Id]) ON CONFLICT REPLACE);
