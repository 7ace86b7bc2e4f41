-- The e-mail addresses the sample mail channel (samples/mail-channel.xml) sends to, added to the Customers table that
-- samples/customers.sql makes (PostgreSQL): each customer's name at example.com.
ALTER TABLE "Customers" ADD "Email" varchar(100);
UPDATE "Customers" SET "Email" = lower(replace("Name", '''', '')) || '@example.com';
