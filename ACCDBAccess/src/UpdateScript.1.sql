-- Brings a 4.0.0 database up to 4.0.1 (SQLHelper.UpdateSYSDB runs it when SYSVersion is 4.0.0).
UPDATE SetParameter SET ParValue = '4.0.1' WHERE ParName = 'SYSVersion'
