-- Tables the program reads and writes (SQL Server; runs on SQLite as it is).

-- Document server connection settings: the first row is used.
CREATE TABLE M_DOC_RIDOC_CTL (
    RidocサーバURL NVARCHAR(255),
    RidocユーザID NVARCHAR(100),
    Ridocパスワード NVARCHAR(100),
    Ridocドメイン NVARCHAR(100)
);

-- Cabinet tree: rebuilt whole by work codes 0 and 3.
CREATE TABLE T_DOC_RIDOC_RENKEI (
    ノードレベル INT,
    ノード番号 BIGINT,
    親ノード番号 BIGINT,
    フォルダ区分 NVARCHAR(1),
    文書記号 NVARCHAR(255),
    文書番号 NVARCHAR(255),
    文書記号番号 NVARCHAR(255),
    文章タイトル NVARCHAR(255),
    RidocID NVARCHAR(100),
    親RidocID NVARCHAR(100),
    状態区分 INT,
    発信日 NVARCHAR(8),
    Ridoc更新日付 NVARCHAR(8),
    Ridoc更新時刻 NVARCHAR(6),
    Ridoc保管期限日付 NVARCHAR(8),
    Ridoc保管期限時刻 NVARCHAR(6),
    作成日付 NVARCHAR(8),
    作成時刻 NVARCHAR(6),
    作成PGM NVARCHAR(20),
    更新日付 NVARCHAR(8),
    更新時刻 NVARCHAR(6),
    更新PGM NVARCHAR(20)
);

-- PDF sections of one document, per session: work codes 1 and 4.
CREATE TABLE W_DOC_RIDOC_FILE (
    セッションID NVARCHAR(100),
    RidocID NVARCHAR(100),
    ファイル番号 INT,
    ファイル名 NVARCHAR(255),
    ファイルフルパス NVARCHAR(1000),
    作成日付 NVARCHAR(8),
    作成時刻 NVARCHAR(6),
    作成PGM NVARCHAR(20),
    更新日付 NVARCHAR(8),
    更新時刻 NVARCHAR(6),
    更新PGM NVARCHAR(20)
);

-- Search hits, per session: work code 2.
CREATE TABLE W_DOC_RIDOC_ALL_SEARCH (
    セッションID NVARCHAR(100),
    RidocID NVARCHAR(100),
    作成日付 NVARCHAR(8),
    作成時刻 NVARCHAR(6),
    作成PGM NVARCHAR(20),
    更新日付 NVARCHAR(8),
    更新時刻 NVARCHAR(6),
    更新PGM NVARCHAR(20)
);
