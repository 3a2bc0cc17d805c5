-- Kupony rabatowe i ich kody (CouponDto, CouponCodeDto); moduł RemoveInvalidCouponAndCodes usuwa kody użyte lub po terminie
-- i puste kupony po terminie.
CREATE TABLE dbo.Coupon
(
    Id INTEGER PRIMARY KEY,
    EndDate DATETIME
);

CREATE TABLE dbo.CouponCode
(
    Code TEXT PRIMARY KEY,
    CouponId BIGINT NOT NULL,
    EndDate DATETIME,
    OneTimeUse BIT NOT NULL DEFAULT 0,
    IsUsed BIT NOT NULL DEFAULT 0
);
