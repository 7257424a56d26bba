-- Schema and seed of a new database (the SQLite file jalroNexAcc4.HDB).
-- Embedded as ACCDBAccess.iF-ACC4EDU-SQLite.sql; SQLHelper.AppendData splits this text on the
-- vertical-bar character and runs each piece, so that character appears only between statements.
-- AppendData then sets the admin password itself (the hash of 9999).
-- accStart, accYear and comExpiredDate are left empty: they come with the licence. accMon, the first
-- month of the fiscal year, is January.
-- The file starts in the write-ahead journal mode that every save of the program asks for.
PRAGMA journal_mode = 'wal';
|
CREATE TABLE SetParameter (
    ParName NVARCHAR(50) NOT NULL PRIMARY KEY,
    ParValue NVARCHAR(500)
);
|
CREATE TABLE AccUsers (
    UserID NVARCHAR(10) NOT NULL PRIMARY KEY,
    UserName NVARCHAR(20),
    PasswordCode NVARCHAR(50),
    Remind NVARCHAR(50),
    isQuit BIT NOT NULL DEFAULT 0,
    IsAdmin BIT NOT NULL DEFAULT 0,
    LoginName NVARCHAR(50)
);
|
CREATE TABLE UserAuthority (
    UserID NVARCHAR(10) NOT NULL,
    ProgramID NVARCHAR(10) NOT NULL,
    Running BIT NOT NULL DEFAULT 0,
    PRIMARY KEY (UserID, ProgramID)
);
|
CREATE TABLE Modules (
    ModuleID NVARCHAR(2) NOT NULL PRIMARY KEY,
    ModuleName NVARCHAR(20),
    SequenceNo NVARCHAR(3),
    ProductCode NVARCHAR(10),
    AssemblyName NVARCHAR(20)
);
|
CREATE TABLE Programs (
    ProgramID NVARCHAR(10) NOT NULL PRIMARY KEY,
    ProgramName NVARCHAR(50),
    ProgramType NVARCHAR(50),
    RunAt NVARCHAR(10)
);
|
CREATE TABLE AccFirstClassGAAP (
    FirstClassID NVARCHAR(1) NOT NULL PRIMARY KEY,
    FirstClassChineseName NVARCHAR(50)
);
|
CREATE TABLE AccSecondClassGAAP (
    SecondClassID NVARCHAR(2) NOT NULL PRIMARY KEY,
    SecondClassChineseName NVARCHAR(50),
    Notes NVARCHAR(200),
    FirstClassID NVARCHAR(1)
);
|
CREATE TABLE AccThirdClassGAAP (
    ThirdClassID NVARCHAR(4) NOT NULL PRIMARY KEY,
    ThirdClassChineseName NVARCHAR(50),
    Notes NVARCHAR(200),
    SecondClassID NVARCHAR(2)
);
|
CREATE TABLE AccFourthClassGAAP (
    FourthClassID NVARCHAR(6) NOT NULL PRIMARY KEY,
    FourthClassChineseName NVARCHAR(50),
    Notes NVARCHAR(200),
    ThirdClassID NVARCHAR(4),
    SysDC BIT
);
|
CREATE TABLE AccItemGAAP (
    ItemID NVARCHAR(12) NOT NULL PRIMARY KEY,
    ItemChineseName NVARCHAR(50),
    FourthClassID NVARCHAR(6),
    Notes NVARCHAR(200),
    AccTorF BIT NOT NULL DEFAULT 0,
    IsClose BIT NOT NULL DEFAULT 0,
    CusDC BIT NOT NULL DEFAULT 0,
    DBalance DECIMAL(28,2) DEFAULT 0,
    CBalance DECIMAL(28,2) DEFAULT 0
);
|
CREATE TABLE AccItemDetailGAAP (
    ItemID NVARCHAR(12) NOT NULL,
    DepNo NVARCHAR(10) NOT NULL,
    DBalance DECIMAL(28,2) DEFAULT 0,
    CBalance DECIMAL(28,2) DEFAULT 0,
    Notes NVARCHAR(200)
);
|
CREATE TABLE AccVoucherGAAP (
    VoucherID NVARCHAR(13) NOT NULL PRIMARY KEY,
    VoucherDate DATETIME,
    VoucherType NVARCHAR(1),
    Status NVARCHAR(1),
    SysUser NVARCHAR(10),
    SysDate DATETIME,
    AppUser NVARCHAR(10),
    AppDate DATETIME,
    Amount DECIMAL(28,2) DEFAULT 0,
    Notes NVARCHAR(200),
    Source NVARCHAR(50),
    VouCount INT DEFAULT 0,
    CurrName NVARCHAR(20),
    ExcRate DECIMAL(18,6) DEFAULT 1,
    IsVoid BIT NOT NULL DEFAULT 0,
    VoidDate DATETIME,
    VoidUserID NVARCHAR(10)
);
|
CREATE TABLE AccVoucherDetailGAAP (
    VoucherID NVARCHAR(13) NOT NULL,
    SEQ INT,
    ItemID NVARCHAR(12),
    DepNo NVARCHAR(10),
    Notes NVARCHAR(200),
    DAmount DECIMAL(28,2) DEFAULT 0,
    CAmount DECIMAL(28,2) DEFAULT 0,
    CurrDAmount DECIMAL(28,2) DEFAULT 0,
    CurrCAmount DECIMAL(28,2) DEFAULT 0,
    Number NVARCHAR(20),
    CurrName NVARCHAR(20),
    ExcRate DECIMAL(18,6) DEFAULT 1
);
|
CREATE TABLE BankFundGAAP (
    Type NVARCHAR(1) NOT NULL,
    FundID NVARCHAR(12) NOT NULL,
    FundDate DATETIME,
    AccountID NVARCHAR(10),
    DepNo NVARCHAR(10),
    Amount DECIMAL(28,2) DEFAULT 0,
    ItemID NVARCHAR(12),
    VoucherID NVARCHAR(13),
    Notes NVARCHAR(200),
    SysUser NVARCHAR(10),
    SysDate DATETIME,
    TrunVou BIT NOT NULL DEFAULT 0,
    IsVoid BIT NOT NULL DEFAULT 0,
    VoidDate DATETIME,
    VoidUserID NVARCHAR(10),
    PRIMARY KEY (Type, FundID)
);
|
CREATE TABLE AccFirstClassEAS (
    FirstClassID NVARCHAR(1) NOT NULL PRIMARY KEY,
    FirstClassChineseName NVARCHAR(50)
);
|
CREATE TABLE AccSecondClassEAS (
    SecondClassID NVARCHAR(2) NOT NULL PRIMARY KEY,
    SecondClassChineseName NVARCHAR(50),
    Notes NVARCHAR(200),
    FirstClassID NVARCHAR(1)
);
|
CREATE TABLE AccThirdClassEAS (
    ThirdClassID NVARCHAR(4) NOT NULL PRIMARY KEY,
    ThirdClassChineseName NVARCHAR(50),
    Notes NVARCHAR(200),
    SecondClassID NVARCHAR(2)
);
|
CREATE TABLE AccFourthClassEAS (
    FourthClassID NVARCHAR(6) NOT NULL PRIMARY KEY,
    FourthClassChineseName NVARCHAR(50),
    Notes NVARCHAR(200),
    ThirdClassID NVARCHAR(4),
    SysDC BIT
);
|
CREATE TABLE AccItemEAS (
    ItemID NVARCHAR(12) NOT NULL PRIMARY KEY,
    ItemChineseName NVARCHAR(50),
    FourthClassID NVARCHAR(6),
    Notes NVARCHAR(200),
    AccTorF BIT NOT NULL DEFAULT 0,
    IsClose BIT NOT NULL DEFAULT 0,
    CusDC BIT NOT NULL DEFAULT 0,
    DBalance DECIMAL(28,2) DEFAULT 0,
    CBalance DECIMAL(28,2) DEFAULT 0
);
|
CREATE TABLE AccItemDetailEAS (
    ItemID NVARCHAR(12) NOT NULL,
    DepNo NVARCHAR(10) NOT NULL,
    DBalance DECIMAL(28,2) DEFAULT 0,
    CBalance DECIMAL(28,2) DEFAULT 0,
    Notes NVARCHAR(200)
);
|
CREATE TABLE AccVoucherEAS (
    VoucherID NVARCHAR(13) NOT NULL PRIMARY KEY,
    VoucherDate DATETIME,
    VoucherType NVARCHAR(1),
    Status NVARCHAR(1),
    SysUser NVARCHAR(10),
    SysDate DATETIME,
    AppUser NVARCHAR(10),
    AppDate DATETIME,
    Amount DECIMAL(28,2) DEFAULT 0,
    Notes NVARCHAR(200),
    Source NVARCHAR(50),
    VouCount INT DEFAULT 0,
    CurrName NVARCHAR(20),
    ExcRate DECIMAL(18,6) DEFAULT 1,
    IsVoid BIT NOT NULL DEFAULT 0,
    VoidDate DATETIME,
    VoidUserID NVARCHAR(10)
);
|
CREATE TABLE AccVoucherDetailEAS (
    VoucherID NVARCHAR(13) NOT NULL,
    SEQ INT,
    ItemID NVARCHAR(12),
    DepNo NVARCHAR(10),
    Notes NVARCHAR(200),
    DAmount DECIMAL(28,2) DEFAULT 0,
    CAmount DECIMAL(28,2) DEFAULT 0,
    CurrDAmount DECIMAL(28,2) DEFAULT 0,
    CurrCAmount DECIMAL(28,2) DEFAULT 0,
    Number NVARCHAR(20),
    CurrName NVARCHAR(20),
    ExcRate DECIMAL(18,6) DEFAULT 1
);
|
CREATE TABLE BankFundEAS (
    Type NVARCHAR(1) NOT NULL,
    FundID NVARCHAR(12) NOT NULL,
    FundDate DATETIME,
    AccountID NVARCHAR(10),
    DepNo NVARCHAR(10),
    Amount DECIMAL(28,2) DEFAULT 0,
    ItemID NVARCHAR(12),
    VoucherID NVARCHAR(13),
    Notes NVARCHAR(200),
    SysUser NVARCHAR(10),
    SysDate DATETIME,
    TrunVou BIT NOT NULL DEFAULT 0,
    IsVoid BIT NOT NULL DEFAULT 0,
    VoidDate DATETIME,
    VoidUserID NVARCHAR(10),
    PRIMARY KEY (Type, FundID)
);
|
CREATE TABLE AccFirstClassIFRS (
    FirstClassID NVARCHAR(1) NOT NULL PRIMARY KEY,
    FirstClassChineseName NVARCHAR(50)
);
|
CREATE TABLE AccSecondClassIFRS (
    SecondClassID NVARCHAR(2) NOT NULL PRIMARY KEY,
    SecondClassChineseName NVARCHAR(50),
    Notes NVARCHAR(200),
    FirstClassID NVARCHAR(1)
);
|
CREATE TABLE AccThirdClassIFRS (
    ThirdClassID NVARCHAR(4) NOT NULL PRIMARY KEY,
    ThirdClassChineseName NVARCHAR(50),
    Notes NVARCHAR(200),
    SecondClassID NVARCHAR(2)
);
|
CREATE TABLE AccFourthClassIFRS (
    FourthClassID NVARCHAR(6) NOT NULL PRIMARY KEY,
    FourthClassChineseName NVARCHAR(50),
    Notes NVARCHAR(200),
    ThirdClassID NVARCHAR(4),
    SysDC BIT
);
|
CREATE TABLE AccItemIFRS (
    ItemID NVARCHAR(12) NOT NULL PRIMARY KEY,
    ItemChineseName NVARCHAR(50),
    FourthClassID NVARCHAR(6),
    Notes NVARCHAR(200),
    AccTorF BIT NOT NULL DEFAULT 0,
    IsClose BIT NOT NULL DEFAULT 0,
    CusDC BIT NOT NULL DEFAULT 0,
    DBalance DECIMAL(28,2) DEFAULT 0,
    CBalance DECIMAL(28,2) DEFAULT 0
);
|
CREATE TABLE AccItemDetailIFRS (
    ItemID NVARCHAR(12) NOT NULL,
    DepNo NVARCHAR(10) NOT NULL,
    DBalance DECIMAL(28,2) DEFAULT 0,
    CBalance DECIMAL(28,2) DEFAULT 0,
    Notes NVARCHAR(200)
);
|
CREATE TABLE AccVoucherIFRS (
    VoucherID NVARCHAR(13) NOT NULL PRIMARY KEY,
    VoucherDate DATETIME,
    VoucherType NVARCHAR(1),
    Status NVARCHAR(1),
    SysUser NVARCHAR(10),
    SysDate DATETIME,
    AppUser NVARCHAR(10),
    AppDate DATETIME,
    Amount DECIMAL(28,2) DEFAULT 0,
    Notes NVARCHAR(200),
    Source NVARCHAR(50),
    VouCount INT DEFAULT 0,
    CurrName NVARCHAR(20),
    ExcRate DECIMAL(18,6) DEFAULT 1,
    IsVoid BIT NOT NULL DEFAULT 0,
    VoidDate DATETIME,
    VoidUserID NVARCHAR(10)
);
|
CREATE TABLE AccVoucherDetailIFRS (
    VoucherID NVARCHAR(13) NOT NULL,
    SEQ INT,
    ItemID NVARCHAR(12),
    DepNo NVARCHAR(10),
    Notes NVARCHAR(200),
    DAmount DECIMAL(28,2) DEFAULT 0,
    CAmount DECIMAL(28,2) DEFAULT 0,
    CurrDAmount DECIMAL(28,2) DEFAULT 0,
    CurrCAmount DECIMAL(28,2) DEFAULT 0,
    Number NVARCHAR(20),
    CurrName NVARCHAR(20),
    ExcRate DECIMAL(18,6) DEFAULT 1
);
|
CREATE TABLE BankFundIFRS (
    Type NVARCHAR(1) NOT NULL,
    FundID NVARCHAR(12) NOT NULL,
    FundDate DATETIME,
    AccountID NVARCHAR(10),
    DepNo NVARCHAR(10),
    Amount DECIMAL(28,2) DEFAULT 0,
    ItemID NVARCHAR(12),
    VoucherID NVARCHAR(13),
    Notes NVARCHAR(200),
    SysUser NVARCHAR(10),
    SysDate DATETIME,
    TrunVou BIT NOT NULL DEFAULT 0,
    IsVoid BIT NOT NULL DEFAULT 0,
    VoidDate DATETIME,
    VoidUserID NVARCHAR(10),
    PRIMARY KEY (Type, FundID)
);
|
CREATE TABLE AccSysCloseItem (
    Standard NVARCHAR(1),
    SysCloseItemName NVARCHAR(20),
    SysCloseItemValue NVARCHAR(20)
);
|
CREATE TABLE AccCloseItem (
    CloseItemUID INTEGER PRIMARY KEY AUTOINCREMENT,
    ItemID NVARCHAR(12)
);
|
CREATE TABLE AccCloseItemDetail (
    CloseItemDetailUID INTEGER PRIMARY KEY AUTOINCREMENT,
    CloseItemUID INTEGER,
    ItemID NVARCHAR(12)
);
|
CREATE TABLE AccCloseItemLog (
    AccYM NVARCHAR(6),
    AccountingStandard NVARCHAR(1),
    MasterItemID NVARCHAR(12),
    DetailItemID NVARCHAR(12),
    Time DATETIME,
    UserID NVARCHAR(10)
);
|
CREATE TABLE AccBalanceCorrespond (
    AccYear NVARCHAR(4),
    OldItemID NVARCHAR(12),
    NewItemID NVARCHAR(12),
    OldStandard NVARCHAR(4),
    NewStandard NVARCHAR(4)
);
|
CREATE TABLE AccBalance (
    AccYM NVARCHAR(6) NOT NULL,
    ItemID NVARCHAR(12) NOT NULL,
    DepNo NVARCHAR(10),
    DebitAMT DECIMAL(28,2) DEFAULT 0,
    CreditAMT DECIMAL(28,2) DEFAULT 0,
    Balance DECIMAL(28,2) DEFAULT 0,
    AccountingStandard NVARCHAR(1)
);
|
CREATE TABLE AccRecord (
    RecordID NVARCHAR(10) NOT NULL PRIMARY KEY,
    RecordName NVARCHAR(50),
    VoucherType NVARCHAR(1)
);
|
CREATE TABLE AccRecordDetail (
    RecordID NVARCHAR(10) NOT NULL,
    SEQ INT,
    ItemID NVARCHAR(12),
    DepNo NVARCHAR(10),
    Notes NVARCHAR(200),
    DAmount DECIMAL(28,2) DEFAULT 0,
    CAmount DECIMAL(28,2) DEFAULT 0
);
|
CREATE TABLE CloseAccountLog (
    Event TEXT NOT NULL,
    StartYear TEXT NOT NULL,
    AccYear TEXT NOT NULL,
    CloseDate TEXT NOT NULL,
    DoneAccYear TEXT NOT NULL,
    DoneCloseDate TEXT NOT NULL,
    Time TEXT NOT NULL,
    LogUser TEXT NOT NULL,
    Note TEXT,
    OldDecime TEXT,
    OldMon TEXT
);
|
CREATE TABLE MonthCloseAccountLog (
    Event NVARCHAR(50),
    AccYear NVARCHAR(4),
    UpdateValue NVARCHAR(20),
    Notes NVARCHAR(200),
    Time DATETIME,
    UserID NVARCHAR(10)
);
|
CREATE TABLE AccCashParameter (
    IType NVARCHAR(2) NOT NULL PRIMARY KEY,
    ITypeName NVARCHAR(50),
    ITypeNameMaster NVARCHAR(50),
    CategoryID NVARCHAR(1),
    GroupID NVARCHAR(2),
    GroupName NVARCHAR(50)
);
|
CREATE TABLE AccCashItem (
    ItemID NVARCHAR(12),
    IType NVARCHAR(2),
    Standard NVARCHAR(4)
);
|
CREATE TABLE AccCashItemAdjust (
    ItemID NVARCHAR(12),
    TotalCash DECIMAL(28,2) DEFAULT 0,
    IsIncrease BIT NOT NULL DEFAULT 0,
    Standard NVARCHAR(4)
);
|
CREATE TABLE Department (
    DepNo NVARCHAR(10) NOT NULL PRIMARY KEY,
    DepName NVARCHAR(50)
);
|
CREATE TABLE Customer (
    CustomerID NVARCHAR(10) NOT NULL PRIMARY KEY,
    CustomerAttribName NVARCHAR(50),
    CustomerName NVARCHAR(100),
    InvoiceNo NVARCHAR(8),
    Owner NVARCHAR(20),
    RocID NVARCHAR(10),
    ContactMan1 NVARCHAR(20),
    ContactMan2 NVARCHAR(20),
    ContactPhone1 NVARCHAR(20),
    ContactPhone2 NVARCHAR(20),
    Fax NVARCHAR(20),
    SalesManID NVARCHAR(10),
    CustomerAddress NVARCHAR(500),
    DeliveryAddress NVARCHAR(500),
    InvoiceAddress NVARCHAR(500),
    PayDays INT DEFAULT 0,
    CreditLine DECIMAL(28,2) DEFAULT 0,
    CreditBalance DECIMAL(28,2) DEFAULT 0,
    LastDeliveryDate DATETIME,
    Advance DECIMAL(28,2) DEFAULT 0,
    Notes NVARCHAR(200),
    ARItemID NVARCHAR(12),
    BLItemID NVARCHAR(12),
    PRItemID NVARCHAR(12)
);
|
CREATE TABLE Supplier (
    SupplierID NVARCHAR(10) NOT NULL PRIMARY KEY,
    SupplierAttribName NVARCHAR(50),
    SupplierName NVARCHAR(100),
    InvoiceNo NVARCHAR(8),
    Owner NVARCHAR(20),
    RocID NVARCHAR(10),
    Phone1 NVARCHAR(20),
    Phone2 NVARCHAR(20),
    Fax NVARCHAR(20),
    ContactName1 NVARCHAR(20),
    ContactName2 NVARCHAR(20),
    CompanyAddress NVARCHAR(500),
    DeliveryAddress NVARCHAR(500),
    InvoiceAddress NVARCHAR(500),
    LastPurchaseDate DATETIME,
    PayDays INT DEFAULT 0,
    Prepaid DECIMAL(28,2) DEFAULT 0,
    Notes NVARCHAR(200),
    ARItemID NVARCHAR(12),
    BLItemID NVARCHAR(12),
    PRItemID NVARCHAR(12)
);
|
CREATE TABLE Bank (
    BankID NVARCHAR(10) NOT NULL PRIMARY KEY,
    BankAttribName NVARCHAR(50),
    BankName NVARCHAR(100)
);
|
CREATE TABLE BankAccount (
    AccountID NVARCHAR(10) NOT NULL PRIMARY KEY,
    BankID NVARCHAR(10),
    AccountNo NVARCHAR(30),
    ItemID NVARCHAR(12),
    BankAddress NVARCHAR(500),
    BankTEL NVARCHAR(20),
    BankMan NVARCHAR(20),
    Notes NVARCHAR(200),
    StartBalance DECIMAL(28,2) DEFAULT 0,
    EndBalance DECIMAL(28,2) DEFAULT 0,
    SafeBalance DECIMAL(28,2) DEFAULT 0
);
|
CREATE TABLE Currency (
    CurrID NVARCHAR(10) NOT NULL PRIMARY KEY,
    CurrName NVARCHAR(20),
    CurrEnglishName NVARCHAR(20),
    ExcRate DECIMAL(18,6) DEFAULT 1,
    SysUser NVARCHAR(10),
    SysDate DATETIME
);
|
CREATE TABLE AccBilling (
    Type NVARCHAR(1) NOT NULL,
    BillingID NVARCHAR(20) NOT NULL,
    BillingDate DATETIME,
    Standard NVARCHAR(4),
    CustomerID NVARCHAR(10),
    SupplierID NVARCHAR(10),
    AccountID NVARCHAR(10),
    BankID NVARCHAR(10),
    AccountNo NVARCHAR(30),
    DueDate DATETIME,
    Amount DECIMAL(28,2) DEFAULT 0,
    DepNo NVARCHAR(10),
    ItemID NVARCHAR(12),
    BillingKind NVARCHAR(10),
    PreCashDay DATETIME,
    Status NVARCHAR(1),
    Notes NVARCHAR(200),
    SysUser NVARCHAR(10),
    SysDate DATETIME,
    TrunVou BIT NOT NULL DEFAULT 0,
    IsVoid BIT NOT NULL DEFAULT 0,
    VoidDate DATETIME,
    VoidUserID NVARCHAR(10),
    PRIMARY KEY (Type, BillingID)
);
|
CREATE TABLE AccBillingDetail (
    Type NVARCHAR(1) NOT NULL,
    BillingID NVARCHAR(20) NOT NULL,
    Kind NVARCHAR(1),
    MoveDate DATETIME,
    Notes NVARCHAR(200),
    SysUser NVARCHAR(10),
    SysDate DATETIME,
    VoucherID NVARCHAR(13)
);
|
CREATE TABLE TrunVouConnectionInfo (
    ConnUID INTEGER PRIMARY KEY AUTOINCREMENT,
    Host NVARCHAR(100),
    InstanceName NVARCHAR(50),
    DBName NVARCHAR(100),
    Account NVARCHAR(50),
    Password NVARCHAR(50),
    ProductType INT,
    CompanyName NVARCHAR(100),
    Notes NVARCHAR(200)
);
|
CREATE TABLE TrunVou (
    TrunVouUID INTEGER PRIMARY KEY AUTOINCREMENT,
    Host NVARCHAR(100),
    InstanceName NVARCHAR(50),
    DBName NVARCHAR(100),
    ProductType INT,
    CompanyName NVARCHAR(100),
    TrunType NVARCHAR(2),
    TrunNo NVARCHAR(20),
    TrunDate DATETIME,
    TrunID NVARCHAR(20),
    TrunName NVARCHAR(50),
    Standard NVARCHAR(1),
    VoucherID NVARCHAR(13),
    Amount DECIMAL(28,2) DEFAULT 0,
    BatchNo NVARCHAR(20),
    AssetNo NVARCHAR(20),
    Period INT
);
|
INSERT INTO AccUsers (UserID, UserName, PasswordCode, Remind, isQuit, IsAdmin, LoginName) VALUES
    ('admin', '系統管理者', 'fa246d0262c3925617b0c72bb20eeb1d', '', 0, 1, '');
|
INSERT INTO Modules (ModuleID, ModuleName, SequenceNo, ProductCode, AssemblyName) VALUES
    ('BA', '會計基本資訊', '1', 'ACC', 'ACCBAS'),
    ('VO', '會計傳票管理', '2', 'ACC', 'ACCVOU'),
    ('PR', '帳冊查詢管理', '3', 'ACC', 'ACCPRT'),
    ('BI', '會計票據管理', '4', 'ACC', 'ACCBIL'),
    ('SY', '系統管理作業', '5', 'ACC', 'ACCSYS');
|
INSERT INTO Programs (ProgramID, ProgramName, ProgramType, RunAt) VALUES
    ('BAS120', '會計科目維護作業', 'frmBAS120', 'Window'),
    ('BAS130', '常用分錄維護作業', 'frmBAS130', 'Window'),
    ('BAS140', '客戶資料維護作業', 'frmBAS140', 'Window'),
    ('BAS150', '廠商資料維護作業', 'frmBAS150', 'Window'),
    ('BAS170', '銀行帳戶維護作業', 'frmBAS170', 'Window'),
    ('VOU000', '智能傳票精靈', 'frmVOU000', 'Window'),
    ('VOU120', '傳票覆核取消處理', 'frmVOU120', 'Window'),
    ('VOU130', '切轉傳票處理', 'frmVOU130', 'Window'),
    ('PRT100', '日記帳列印作業', 'frmPRT100', 'Window'),
    ('PRT120', '明細分類帳列印作業', 'frmPRT120', 'Window'),
    ('PRT130', '總分類帳列印作業', 'frmPRT130', 'Window'),
    ('PRT150', '損益表列印作業', 'frmPRT150', 'Window'),
    ('PRT160', '資產負債表列印作業', 'frmPRT160', 'Window'),
    ('PRT190', '成本分析表列印作業', 'frmPRT190', 'Window'),
    ('BIL100', '應收票據維護作業', 'frmBIL100', 'Window'),
    ('BIL110', '應付票據維護作業', 'frmBIL110', 'Window'),
    ('BIL120', '應收票據批次託收', 'frmBIL120', 'Window'),
    ('BIL130', '票據批次兌現作業', 'frmBIL130', 'Window'),
    ('BIL140', '票據異動列印', 'frmBIL140Dlg', 'Window'),
    ('SYS110', '使用者資料維護作業', 'frmSYS110', 'Window'),
    ('SYS150', '備份會計資料', 'frmSYS150', 'Window'),
    ('SYS170', '產品啟動', 'frmSYS170', 'Window'),
    ('SYS180', '系統更新', 'frmSYS180', 'Window');
|
INSERT INTO SetParameter (ParName, ParValue) VALUES
    ('AccountingStandard', '0'),
    ('accStart', ''),
    ('accYear', ''),
    ('accMon', '01'),
    ('accCloseDateGAAP', ''),
    ('accCloseDateEAS', ''),
    ('accCloseDateIFRS', ''),
    ('acc1111', '1111'),
    ('acc3351', '3351'),
    ('acc3352', '3352'),
    ('acc3353', '3353'),
    ('acc330203', ''),
    ('acc3411', ''),
    ('acc3412', ''),
    ('acc3413', ''),
    ('acc3414', ''),
    ('acc340701', ''),
    ('accCur', '新台幣'),
    ('VouCurrency', 'NTD'),
    ('SysDecime', '0'),
    ('accDateStyle', 'E'),
    ('CalendarType', '0'),
    ('accDays', '7'),
    ('accDepNo', '001'),
    ('accVouEnCode', ''),
    ('accDefMonthCloseDay', ''),
    ('accCusMonthCloseDay', ''),
    ('accMonthCloseState', '0'),
    ('accTurnStandardState', '0'),
    ('accPost', 'false'),
    ('SYSVersion', '4.0.1'),
    ('BackUpDate', date('now', 'localtime')),
    ('SetBackUpDays', '3'),
    ('IsShowSortForm', '1'),
    ('comCompanyName', ''),
    ('comRegisterCode', ''),
    ('comExpiredDate', ''),
    ('comVersion', ''),
    ('comHardwareID', ''),
    ('comMachineName', ''),
    ('comHelpBook', ''),
    ('comPrintType', '0'),
    ('comUseSBP', '0'),
    ('comSBPString', '');
|
INSERT INTO Department (DepNo, DepName) VALUES
    ('001', '總公司');
|
INSERT INTO Currency (CurrID, CurrName, CurrEnglishName, ExcRate, SysUser, SysDate) VALUES
    ('001', '新台幣', 'NTD', 1, 'admin', datetime('now', 'localtime'));
|
INSERT INTO AccCashParameter (IType, ITypeName, ITypeNameMaster, CategoryID, GroupID, GroupName) VALUES
    ('11', '收益費損項目', '營業活動之現金流量', 'A', 'A2', '收益費損調整項目'),
    ('12', '與營業活動相關之流動資產 / 負債變動', '營業活動之現金流量', 'A', 'A3', '與營業活動相關之流動資產／負債變動數'),
    ('13', '收取之利息', '營業活動之現金流量', 'A', 'A4', '收取之利息'),
    ('14', '支付之利息', '營業活動之現金流量', 'A', 'A5', '支付之利息'),
    ('15', '支付之所得稅', '營業活動之現金流量', 'A', 'A6', '支付之所得稅'),
    ('2', '投資活動之現金流量', '投資活動之現金流量', 'A', 'B', '投資活動之現金流量'),
    ('3', '籌資活動之現金流量', '籌資活動之現金流量', 'A', 'C', '籌資活動之現金流量'),
    ('4', '現金流量資訊之補充揭露', '現金流量資訊之補充揭露', 'E', 'E', '現金流量資訊之補充揭露');
|
INSERT INTO Bank (BankID, BankAttribName, BankName) VALUES
    ('004', '臺灣銀行', '臺灣銀行股份有限公司'),
    ('005', '土地銀行', '臺灣土地銀行股份有限公司'),
    ('006', '合作金庫', '合作金庫商業銀行股份有限公司'),
    ('007', '第一銀行', '第一商業銀行股份有限公司'),
    ('008', '華南銀行', '華南商業銀行股份有限公司'),
    ('009', '彰化銀行', '彰化商業銀行股份有限公司'),
    ('012', '台北富邦', '台北富邦商業銀行股份有限公司'),
    ('013', '國泰世華', '國泰世華商業銀行股份有限公司'),
    ('700', '中華郵政', '中華郵政股份有限公司'),
    ('822', '中國信託', '中國信託商業銀行股份有限公司');
|
-- The GAAP accounts that the code names (the voucher wizard's defaults, the cash-flow items' defaults
-- and the system accounts acc1111, acc3351-acc3353), each with its class chain. SysDC and CusDC:
-- 0 debit, 1 credit. The cash-flow defaults that no screen reads as an account get their class only:
-- saving the cash-flow items creates their accounts.
INSERT INTO AccFirstClassGAAP (FirstClassID, FirstClassChineseName) VALUES
    ('1', '資產'),
    ('2', '負債'),
    ('3', '業主權益'),
    ('4', '營業收入'),
    ('5', '營業成本'),
    ('6', '營業費用'),
    ('7', '營業外收益及費損'),
    ('8', '所得稅');
|
INSERT INTO AccSecondClassGAAP (SecondClassID, SecondClassChineseName, Notes, FirstClassID) VALUES
    ('11', '流動資產', '', '1'),
    ('12', '流動資產', '', '1'),
    ('14', '固定資產', '', '1'),
    ('21', '流動負債', '', '2'),
    ('22', '流動負債', '', '2'),
    ('23', '長期負債', '', '2'),
    ('31', '資本', '', '3'),
    ('32', '資本公積', '', '3'),
    ('33', '保留盈餘', '', '3'),
    ('41', '銷貨收入', '', '4'),
    ('46', '勞務收入', '', '4'),
    ('51', '銷貨成本', '', '5'),
    ('61', '推銷費用', '', '6'),
    ('62', '管理及總務費用', '', '6'),
    ('71', '營業外收益', '', '7'),
    ('74', '營業外收益', '', '7'),
    ('75', '營業外費損', '', '7'),
    ('81', '所得稅費用（或利益）', '', '8');
|
INSERT INTO AccThirdClassGAAP (ThirdClassID, ThirdClassChineseName, Notes, SecondClassID) VALUES
    ('111', '現金及約當現金', '', '11'),
    ('113', '應收票據', '', '11'),
    ('114', '應收帳款', '', '11'),
    ('121', '存貨', '', '12'),
    ('126', '預付款項', '', '12'),
    ('128', '其他流動資產', '', '12'),
    ('141', '土地', '', '14'),
    ('143', '房屋及建築', '', '14'),
    ('144', '機（器）具及設備', '', '14'),
    ('211', '短期借款', '', '21'),
    ('213', '應付票據', '', '21'),
    ('214', '應付帳款', '', '21'),
    ('226', '預收款項', '', '22'),
    ('228', '其他流動負債', '', '22'),
    ('231', '應付公司債', '', '23'),
    ('311', '資本', '', '31'),
    ('321', '股票溢價', '', '32'),
    ('335', '未分配盈餘', '', '33'),
    ('411', '銷貨收入', '', '41'),
    ('417', '銷貨退回', '', '41'),
    ('461', '勞務收入', '', '46'),
    ('512', '進貨', '', '51'),
    ('515', '製造費用', '', '51'),
    ('616', '推銷費用', '', '61'),
    ('625', '管理及總務費用', '', '62'),
    ('626', '管理及總務費用', '', '62'),
    ('627', '管理及總務費用', '', '62'),
    ('711', '利息收入', '', '71'),
    ('712', '投資收益', '', '71'),
    ('748', '其他營業外收益', '', '74'),
    ('751', '利息費用', '', '75'),
    ('811', '所得稅費用（或利益）', '', '81');
|
INSERT INTO AccFourthClassGAAP (FourthClassID, FourthClassChineseName, Notes, ThirdClassID, SysDC) VALUES
    ('1111', '現金', '', '111', 0),
    ('1113', '銀行存款', '', '111', 0),
    ('1131', '應收票據', '', '113', 0),
    ('1141', '應收帳款', '', '114', 0),
    ('1211', '商品存貨', '', '121', 0),
    ('1261', '預付貨款', '', '126', 0),
    ('1281', '進項稅額', '', '128', 0),
    ('1411', '土地', '', '141', 0),
    ('1431', '房屋及建築', '', '143', 0),
    ('1441', '機（器）具', '', '144', 0),
    ('2112', '銀行借款', '', '211', 1),
    ('2114', '短期借款－業主', '', '211', 1),
    ('2115', '短期借款－員工', '', '211', 1),
    ('2117', '短期借款－關係人', '', '211', 1),
    ('2118', '短期借款－其他', '', '211', 1),
    ('2131', '應付票據', '', '213', 1),
    ('2141', '應付帳款', '', '214', 1),
    ('2261', '預收貨款', '', '226', 1),
    ('2281', '銷項稅額', '', '228', 1),
    ('2311', '應付公司債', '', '231', 1),
    ('3111', '普通股股本', '', '311', 1),
    ('3112', '特別股股本', '', '311', 1),
    ('3211', '資本公積－普通股股票溢價', '', '321', 1),
    ('3212', '資本公積－特別股股票溢價', '', '321', 1),
    ('3351', '累積盈虧', '', '335', 1),
    ('3352', '前期損益調整', '', '335', 1),
    ('3353', '本期損益', '', '335', 1),
    ('4111', '銷貨收入', '', '411', 1),
    ('4171', '銷貨退回', '', '417', 0),
    ('4611', '勞務收入', '', '461', 1),
    ('5121', '進貨', '', '512', 0),
    ('5123', '進貨退出', '', '512', 1),
    ('5158', '包裝費', '', '515', 0),
    ('6167', '呆帳損失', '', '616', 0),
    ('6168', '折舊', '', '616', 0),
    ('6251', '薪資支出', '', '625', 0),
    ('6252', '租金支出', '', '625', 0),
    ('6253', '文具用品', '', '625', 0),
    ('6254', '旅費', '', '625', 0),
    ('6256', '郵電費', '', '625', 0),
    ('6257', '修繕費', '', '625', 0),
    ('6258', '廣告費', '', '625', 0),
    ('6261', '水電瓦斯費', '', '626', 0),
    ('6262', '保險費', '', '626', 0),
    ('6264', '交際費', '', '626', 0),
    ('6272', '伙食費', '', '627', 0),
    ('6273', '職工福利', '', '627', 0),
    ('6276', '訓練費', '', '627', 0),
    ('7111', '利息收入', '', '711', 1),
    ('7122', '股利收入', '', '712', 1),
    ('7482', '租金收入', '', '748', 1),
    ('7511', '利息費用', '', '751', 0),
    ('8111', '所得稅費用（或利益）', '', '811', 0);
|
INSERT INTO AccItemGAAP (ItemID, ItemChineseName, FourthClassID, Notes, AccTorF, IsClose, CusDC, DBalance, CBalance)
    SELECT FourthClassID, FourthClassChineseName, FourthClassID, '', 1, 0, SysDC, 0, 0 FROM AccFourthClassGAAP
    WHERE FourthClassID IN ('1111', '1113', '1131', '1141', '1261', '1281', '2131', '2141', '2261', '2281', '4111', '4171',
        '4611', '5121', '5123', '5158', '6251', '6252', '6253', '6254', '6256', '6257', '6258', '6261', '6262', '6264',
        '6272', '6273', '6276', '7111', '7122', '7482');
|
INSERT INTO AccItemGAAP (ItemID, ItemChineseName, FourthClassID, Notes, AccTorF, IsClose, CusDC, DBalance, CBalance) VALUES
    ('3351', '累積盈虧', '3351', '', 0, 0, 1, 0, 0),
    ('3352', '前期損益調整', '3352', '', 0, 0, 1, 0, 0),
    ('3353', '本期損益', '3353', '', 0, 0, 1, 0, 0);
