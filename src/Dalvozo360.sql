CREATE TABLE AngmStatus (IdStatus int PRIMARY KEY, Description nvarchar);
CREATE TABLE AngmStatusOption (IdStatus int PRIMARY KEY, icon nvarchar, color nvarchar, class nvarchar);
CREATE TABLE AngmTicketPriority (IdPriority int PRIMARY KEY, PriorityDescription nvarchar);
CREATE TABLE AngmDocumentType (IdDocumentType int PRIMARY KEY, Description nvarchar);
CREATE TABLE AngmTicket (
IdTicket integer PRIMARY KEY, IdSupplier nvarchar, IdStatus int NOT NULL REFERENCES AngmStatus (IdStatus),
IdUser nvarchar, CreatedAt datetime NOT NULL, UpdatedAt datetime, IdPriority int, Description nvarchar, IdCompany nvarchar);
CREATE TABLE AngmAttachment (
IdAttachment integer PRIMARY KEY, IdTicket integer NOT NULL REFERENCES AngmTicket (IdTicket),
ContainerName nvarchar, FileName nvarchar, FileContent blob, FileSize integer, URLBlod nvarchar,
ContentType nvarchar, Description nvarchar, CreatedAt datetime NOT NULL, UserUpload nvarchar);
CREATE TABLE AngmDocumentTicket (
IdDocumentTicket integer PRIMARY KEY, IdTicket integer NOT NULL REFERENCES AngmTicket (IdTicket),
IdDocumentType int NOT NULL REFERENCES AngmDocumentType (IdDocumentType), Number integer NOT NULL,
InvoicingType nvarchar, Description nvarchar, NDocument nvarchar, FechaOC datetime, FechaEntrega datetime,
MontoOC nvarchar, MontoRecepcionado nvarchar, FechaRecepcion datetime, FechaEmision datetime, FechaVencimiento datetime,
MontoAfecto nvarchar, MontoExento nvarchar, IVA nvarchar, OtrosImpuestos nvarchar, MontoTotal nvarchar);
CREATE TABLE AngmTracking (
IdTracking integer PRIMARY KEY, IdTicket integer NOT NULL REFERENCES AngmTicket (IdTicket),
Message nvarchar, IdStatus int NOT NULL, IdUser nvarchar, CreatedAt datetime NOT NULL);
CREATE TABLE Angm_CompanySupplier (IdCompany nvarchar NOT NULL, IdSupplier nvarchar NOT NULL, PRIMARY KEY (IdCompany, IdSupplier));
CREATE TABLE Angm_CompanyUser (IdCompany nvarchar NOT NULL, IdUser nvarchar NOT NULL, PRIMARY KEY (IdCompany, IdUser));
CREATE TABLE Angm_UserSupplier (IdUser nvarchar NOT NULL, IdSupplier nvarchar NOT NULL, PRIMARY KEY (IdUser, IdSupplier));
