-- The scan station's tables. Safe to load again.

-- Which half-finished part (PartNo) belongs to which device, the assembly part (PartNo2) it
-- becomes, that part's name and how many pieces go in a box.
create table if not exists Mistake247 (
    DeviceNo text not null,
    PartNo text not null,
    PartNo2 text not null,
    PartName2 text,
    PackCount int not null
);

-- One row a scanned part.
create table if not exists Assembly247 (
    ID text primary key,
    PartNo text,
    PartName text,
    Des text,
    BatchNo text,
    PartType text,
    Color text,
    ColorNo text,
    TapeBatchNo text,
    Validity text,
    ValidityDate text,
    PrintFlag boolean not null default false,
    BoxFlag boolean not null default false,
    CreateTime timestamp not null default now()
);

-- One row a box.
create table if not exists Box247 (
    ID text primary key,
    BoxNo text,
    PartNo text,
    PartName text,
    BatchNo text,
    Des text,
    BoxCount int,
    PrintFlag boolean not null default false,
    CreateTime timestamp not null default now()
);

create table if not exists LogErr (
    ID serial primary key,
    Info text,
    ClassName text,
    MethodName text,
    CreateTime timestamp not null default now()
);
