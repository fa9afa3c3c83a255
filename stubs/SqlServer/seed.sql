-- Seed for the README's start: the control row points at the document-server stand-in.
INSERT INTO M_DOC_RIDOC_CTL (RidocサーバURL, RidocユーザID, Ridocパスワード, Ridocドメイン)
VALUES ('http://127.0.0.1:8081/', 'batchuser', 'batchpass', '');
