CREATE TABLE CommonConfig (
	ID INTEGER PRIMARY KEY,
	AlbumFolder TEXT NOT NULL,
	TemplateSetFolder TEXT NOT NULL,
	FrameFolder TEXT NOT NULL,
	PackageFolder TEXT NOT NULL,
	SpecialFolder TEXT NOT NULL,
	CompositeFolder TEXT NOT NULL,
	CompositeBaseFolder TEXT NOT NULL,
	CompositeReadyFolder TEXT NOT NULL,
	EffectFolder TEXT NOT NULL,
	MaskFolder TEXT NOT NULL,
	ClipartFolder TEXT NOT NULL,
	BackgroundFolder TEXT NOT NULL,
	TempFolder TEXT NOT NULL,
	Unit INTEGER NOT NULL
);

CREATE TABLE Contacts (
	ID INTEGER PRIMARY KEY,
	IsPhotoLab INTEGER NOT NULL DEFAULT 0,
	Company TEXT NOT NULL DEFAULT '',
	Email TEXT NOT NULL DEFAULT '',
	Phone TEXT NOT NULL DEFAULT '',
	FTPServer TEXT NOT NULL DEFAULT ''
);

CREATE TABLE Segments (
	ID INTEGER PRIMARY KEY,
	Name TEXT NOT NULL
);

CREATE TABLE SubSegments (
	ID INTEGER PRIMARY KEY,
	SegmentID INTEGER NOT NULL,
	Name TEXT NOT NULL
);

CREATE TABLE CustomFields (
	ID INTEGER PRIMARY KEY,
	SegmentID INTEGER NOT NULL,
	Category INTEGER NOT NULL,
	Name TEXT NOT NULL
);

CREATE TABLE CustomValues (
	FieldID INTEGER NOT NULL,
	OwnerID INTEGER NOT NULL,
	Value TEXT NOT NULL DEFAULT '',
	PRIMARY KEY (FieldID, OwnerID)
);

CREATE TABLE Orders (
	ID INTEGER PRIMARY KEY,
	OrderNumber TEXT NOT NULL UNIQUE,
	Folder TEXT NOT NULL DEFAULT '',
	GeneralName TEXT NOT NULL DEFAULT '',
	SegmentID INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE Classes (
	ID INTEGER PRIMARY KEY,
	OrderID INTEGER NOT NULL,
	Name TEXT NOT NULL,
	SubFolder TEXT NOT NULL DEFAULT ''
);

CREATE TABLE Persons (
	ID INTEGER PRIMARY KEY,
	ParentID INTEGER NOT NULL,
	PersonType INTEGER NOT NULL,
	FirstName TEXT NOT NULL DEFAULT '',
	LastName TEXT NOT NULL DEFAULT '',
	ExternalID TEXT NOT NULL DEFAULT '',
	Filename TEXT NOT NULL DEFAULT '',
	Comment TEXT NOT NULL DEFAULT ''
);

CREATE TABLE SpecialTypes (
	ID INTEGER PRIMARY KEY,
	Name TEXT NOT NULL
);

CREATE TABLE Templates (
	ID INTEGER PRIMARY KEY,
	TemplateType INTEGER NOT NULL,
	Name TEXT NOT NULL,
	Width REAL NOT NULL,
	Height REAL NOT NULL,
	SegmentID INTEGER NOT NULL DEFAULT 0,
	SubSegmentID INTEGER NOT NULL DEFAULT 0,
	SpecialType INTEGER NOT NULL DEFAULT 0,
	UNIQUE (TemplateType, Name)
);

CREATE TABLE OutputSets (
	ID INTEGER PRIMARY KEY,
	Width REAL NOT NULL,
	Height REAL NOT NULL,
	OutputType INTEGER NOT NULL,
	TemplateID INTEGER NOT NULL DEFAULT 0,
	CmDisplay TEXT NOT NULL DEFAULT '',
	InchDisplay TEXT NOT NULL DEFAULT '',
	Ordering INTEGER NOT NULL
);

CREATE TABLE Papers (
	ID INTEGER PRIMARY KEY,
	Name TEXT NOT NULL
);

CREATE TABLE OutputSetPapers (
	OutputSetID INTEGER NOT NULL,
	PaperID INTEGER NOT NULL,
	Available INTEGER NOT NULL,
	PRIMARY KEY (OutputSetID, PaperID)
);

CREATE TABLE JobPictures (
	JobFolder TEXT NOT NULL,
	ElementOrder INTEGER NOT NULL,
	Picture TEXT NOT NULL,
	PRIMARY KEY (JobFolder, ElementOrder)
);

INSERT INTO CommonConfig (ID, AlbumFolder, TemplateSetFolder, FrameFolder, PackageFolder, SpecialFolder, CompositeFolder, CompositeBaseFolder, CompositeReadyFolder, EffectFolder, MaskFolder, ClipartFolder, BackgroundFolder, TempFolder, Unit)
	VALUES (1, 'Data/Albums', 'Data/TemplateSets', 'Data/Frames', 'Data/Packages', 'Data/Specials', 'Data/Composites', 'Data/Composites/Base', 'Data/Composites/Ready', 'Data/Effects', 'Data/Masks', 'Data/Clipart', 'Data/Backgrounds', 'Data/Temp', 0);

INSERT INTO Contacts (ID, IsPhotoLab, Company, Email, Phone, FTPServer) VALUES (1, 1, 'Photo Lab', 'lab@example.com', '(555) 010 0000', 'ftp.example.com');

INSERT INTO Segments (ID, Name) VALUES (1, 'School');
INSERT INTO Segments (ID, Name) VALUES (2, 'Sports');

INSERT INTO CustomFields (SegmentID, Category, Name) VALUES (1, 0, 'School Year');
INSERT INTO CustomFields (SegmentID, Category, Name) VALUES (1, 1, 'Grade');
INSERT INTO CustomFields (SegmentID, Category, Name) VALUES (1, 2, 'Home Room');
INSERT INTO CustomFields (SegmentID, Category, Name) VALUES (2, 0, 'League');
INSERT INTO CustomFields (SegmentID, Category, Name) VALUES (2, 1, 'Coach');
INSERT INTO CustomFields (SegmentID, Category, Name) VALUES (2, 2, 'Jersey Number');
INSERT INTO CustomFields (SegmentID, Category, Name) VALUES (2, 2, 'Position');

INSERT INTO SpecialTypes (ID, Name) VALUES (1, 'Class Composite');
INSERT INTO SpecialTypes (ID, Name) VALUES (2, 'School Composite');

INSERT INTO Papers (ID, Name) VALUES (1, 'Glossy');
INSERT INTO Papers (ID, Name) VALUES (2, 'Lustre');
INSERT INTO Papers (ID, Name) VALUES (3, 'Matte');

INSERT INTO OutputSets (ID, Width, Height, OutputType, CmDisplay, InchDisplay, Ordering) VALUES (1, 15.24, 10.16, 0, '10x15', '4x6', 1);
INSERT INTO OutputSets (ID, Width, Height, OutputType, CmDisplay, InchDisplay, Ordering) VALUES (2, 17.78, 12.7, 0, '13x18', '5x7', 2);
INSERT INTO OutputSets (ID, Width, Height, OutputType, CmDisplay, InchDisplay, Ordering) VALUES (3, 25.4, 20.32, 0, '20x25', '8x10', 3);
INSERT INTO OutputSetPapers (OutputSetID, PaperID, Available) SELECT o.ID, p.ID, 1 FROM OutputSets o, Papers p;
