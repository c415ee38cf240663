-- ASP.NET Membership store of the back office's UsersManage pages: the table that Mono's
-- System.Web.Security.SqliteMembershipProvider reads and writes (Web.config <membership>).
-- Loaded by scripts/common.sh into MvcShop.MVC/src/App_Data/membership.db.
CREATE TABLE IF NOT EXISTS "Users" (
  "pId" GUID NOT NULL PRIMARY KEY,
  "Username" TEXT NOT NULL,
  "ApplicationName" TEXT NOT NULL,
  "Email" TEXT NOT NULL,
  "Comment" TEXT,
  "Password" TEXT NOT NULL,
  "PasswordQuestion" TEXT,
  "PasswordAnswer" TEXT,
  "IsApproved" BOOLEAN NOT NULL,
  "LastActivityDate" DATETIME,
  "LastLoginDate" DATETIME,
  "LastPasswordChangedDate" DATETIME,
  "CreationDate" DATETIME,
  "IsLockedOut" BOOLEAN NOT NULL,
  "LastLockedOutDate" DATETIME,
  "FailedPasswordAttemptCount" INTEGER NOT NULL,
  "FailedPasswordAttemptWindowStart" DATETIME,
  "FailedPasswordAnswerAttemptCount" INTEGER NOT NULL,
  "FailedPasswordAnswerAttemptWindowStart" DATETIME,
  UNIQUE ("Username", "ApplicationName"));
