-- Schema and first rows of the app's local database (the seed that DataBaseManager copies out of
-- the JalleZo assembly). Tables and columns are the ones the entity classes in src/ map.
-- Booleans are 0/1, times (UpdateTime, ...) Unix seconds. database.sqlite is made from this file
-- (see the README, "Seed database").

-- Small pages keep the committed file small.
PRAGMA page_size = 1024;

CREATE TABLE Channel (
    ChannelID INTEGER PRIMARY KEY,
    Active INTEGER NOT NULL DEFAULT 0,
    Name TEXT,
    OrderNum INTEGER NOT NULL DEFAULT 0,
    UpdateTime INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE TopCategory (
    CategoryID INTEGER PRIMARY KEY,
    Active INTEGER NOT NULL DEFAULT 0,
    Name TEXT,
    PreviewImageURL TEXT,
    Description TEXT,
    OrderNum INTEGER NOT NULL DEFAULT 0,
    ChannelID INTEGER REFERENCES Channel (ChannelID)
);

CREATE TABLE DataSource (
    DataSourceID INTEGER PRIMARY KEY,
    Active INTEGER NOT NULL DEFAULT 0,
    Name TEXT,
    LogoURL TEXT,
    UpdateTime INTEGER NOT NULL DEFAULT 0,
    OrderNum INTEGER NOT NULL DEFAULT 0,
    TopCatToDatUpdateTime INTEGER NOT NULL DEFAULT 0
);

-- Link between top categories and data sources with the source's place in the category
-- (OrderedDataSource).
CREATE TABLE TopCategoryToDataSource (
    ID INTEGER PRIMARY KEY,
    CategoryID INTEGER REFERENCES TopCategory (CategoryID),
    DataSourceID INTEGER REFERENCES DataSource (DataSourceID),
    OrderNum INTEGER NOT NULL DEFAULT 0
);

-- Categories inside a data source; ServerID is the server's id, CategoryID the local one.
CREATE TABLE DSCategory (
    CategoryID INTEGER PRIMARY KEY,
    ServerID INTEGER NOT NULL DEFAULT 0,
    Active INTEGER NOT NULL DEFAULT 0,
    Name TEXT,
    OrderNum INTEGER NOT NULL DEFAULT 0,
    UpdateTime INTEGER NOT NULL DEFAULT 0,
    CatToCatUpdateTime INTEGER NOT NULL DEFAULT 0,
    ParentCategoryID INTEGER REFERENCES DSCategory (CategoryID),
    DataSourceID INTEGER REFERENCES DataSource (DataSourceID),
    TopCategoryID INTEGER REFERENCES TopCategory (CategoryID)
);

-- Every ancestor of a category (DSCategory.ChildCategories / ParentCategories).
CREATE TABLE CategoryToCategory (
    ParentCategoryID INTEGER NOT NULL REFERENCES DSCategory (CategoryID),
    ChildCategoryID INTEGER NOT NULL REFERENCES DSCategory (CategoryID),
    PRIMARY KEY (ParentCategoryID, ChildCategoryID)
);

CREATE TABLE Product (
    ProductID INTEGER PRIMARY KEY,
    Active INTEGER NOT NULL DEFAULT 0,
    Name TEXT,
    LowerCaseName TEXT,
    PreviewImageURL TEXT,
    Article TEXT,
    ModelType INTEGER NOT NULL DEFAULT 0,
    UpdateTime INTEGER NOT NULL DEFAULT 0,
    OrderNum INTEGER NOT NULL DEFAULT 0,
    Price REAL NOT NULL DEFAULT 0,
    CategoryID INTEGER REFERENCES DSCategory (CategoryID)
);

CREATE TABLE Model2D (
    ModelID INTEGER PRIMARY KEY,
    Active INTEGER NOT NULL DEFAULT 0,
    Height INTEGER NOT NULL DEFAULT 0,
    Width INTEGER NOT NULL DEFAULT 0,
    PreviewImageURL TEXT,
    TextureURL TEXT,
    UpdateTime INTEGER NOT NULL DEFAULT 0,
    ProductID INTEGER REFERENCES Product (ProductID)
);

CREATE TABLE Model3D (
    ModelID INTEGER PRIMARY KEY,
    Active INTEGER NOT NULL DEFAULT 0,
    Height INTEGER NOT NULL DEFAULT 0,
    Width INTEGER NOT NULL DEFAULT 0,
    Depth INTEGER NOT NULL DEFAULT 0,
    PreviewImageURL TEXT,
    ModelFileURL TEXT,
    TextureURL TEXT,
    UpdateTime INTEGER NOT NULL DEFAULT 0,
    ProductID INTEGER REFERENCES Product (ProductID)
);

CREATE TABLE ModelPseudo3D (
    ModelID INTEGER PRIMARY KEY,
    Active INTEGER NOT NULL DEFAULT 0,
    Height INTEGER NOT NULL DEFAULT 0,
    Width INTEGER NOT NULL DEFAULT 0,
    Depth INTEGER NOT NULL DEFAULT 0,
    PreviewImageURL TEXT,
    LeftTextureURL TEXT,
    RightTextureURL TEXT,
    TopTextureURL TEXT,
    BottomTextureURL TEXT,
    FrontTextureURL TEXT,
    RearTextureURL TEXT,
    UpdateTime INTEGER NOT NULL DEFAULT 0,
    ProductID INTEGER REFERENCES Product (ProductID)
);

-- Attribute keys that the server's "spec" entries name; values whose key is missing here are
-- dropped by the updaters.
CREATE TABLE EntityAttribute (
    AttributeID INTEGER PRIMARY KEY,
    "Key" TEXT NOT NULL,
    Name TEXT
);

CREATE TABLE ProductAttributeValue (
    ID INTEGER PRIMARY KEY,
    Value TEXT,
    AttributeID INTEGER REFERENCES EntityAttribute (AttributeID),
    ProductID INTEGER REFERENCES Product (ProductID)
);

CREATE TABLE DataSourceAttributeValue (
    ID INTEGER PRIMARY KEY,
    Value TEXT,
    AttributeID INTEGER REFERENCES EntityAttribute (AttributeID),
    DataSourceID INTEGER REFERENCES DataSource (DataSourceID)
);

-- Sync times by key (Timestamp.GetValue / SetValue).
CREATE TABLE Timestamp (
    ID INTEGER PRIMARY KEY,
    "Key" TEXT NOT NULL,
    Value INTEGER NOT NULL DEFAULT 0
);

CREATE INDEX ProductCategory ON Product (CategoryID);
CREATE INDEX DSCategoryServer ON DSCategory (ServerID);
CREATE INDEX DSCategoryParent ON DSCategory (ParentCategoryID);
CREATE INDEX CategoryToCategoryChild ON CategoryToCategory (ChildCategoryID);

-- The common parent of every data source's root categories (DSCategory.TopMostCategory).
INSERT INTO DSCategory (CategoryID, ServerID, Active, Name) VALUES (1, 0, 1, 'TopMost');

-- The attribute keys that the store and product info screens read.
INSERT INTO EntityAttribute (AttributeID, "Key", Name) VALUES (1, 'url', 'Website');
INSERT INTO EntityAttribute (AttributeID, "Key", Name) VALUES (2, 'phone', 'Phone');
INSERT INTO EntityAttribute (AttributeID, "Key", Name) VALUES (3, 'email', 'E-mail');
INSERT INTO EntityAttribute (AttributeID, "Key", Name) VALUES (4, 'description', 'Description');
