SELECT o.name, o.modify_date FROM sys.objects o JOIN sys.schemas s ON s.schema_id = o.schema_id WHERE s.name = '{0}' AND o.type IN ('U', 'V') ORDER BY o.name
