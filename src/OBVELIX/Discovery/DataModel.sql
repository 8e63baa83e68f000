CREATE TABLE dbo.TokenSources (
	ID decimal(18,0) IDENTITY NOT NULL PRIMARY KEY,
	Name nvarchar(255) NULL
);

CREATE TABLE dbo.Categories (
	ID decimal(18,0) IDENTITY NOT NULL PRIMARY KEY
);

CREATE TABLE dbo.Tokens (
	ID decimal(18,0) IDENTITY NOT NULL PRIMARY KEY
);

CREATE TABLE dbo.Categories_Categories (
	ChildID decimal(18,0) NOT NULL,
	ParentID decimal(18,0) NOT NULL,
	PRIMARY KEY (ChildID, ParentID)
);

CREATE TABLE dbo.Categories_Tokens (
	ID decimal(18,0) IDENTITY NOT NULL PRIMARY KEY,
	CategoryID decimal(18,0) NOT NULL,
	TokenID decimal(18,0) NOT NULL,
	AppearancesCount decimal(18,0) NOT NULL
);

CREATE TABLE dbo.Category_Tokens_TokenSources (
	Category_TokensID decimal(18,0) NOT NULL,
	TokenSourceID decimal(18,0) NOT NULL,
	AppearancesCount decimal(18,0) NOT NULL,
	PRIMARY KEY (Category_TokensID, TokenSourceID)
);
