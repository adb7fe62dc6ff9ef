/*
 * Database version 2 -> 3: the print, e-mail and SMS marks of the saved returns.
 * Sent by Versiyon.UpdateDBVer as one batch (no GO).
 */
ALTER TABLE BEY_SORGU ADD
    SORGU_SMS bit NULL,
    SORGU_PRINT_BEYAN bit NULL,
    SORGU_PRINT_TAH bit NULL,
    SORGU_EPOSTA_BEYAN bit NULL,
    SORGU_EPOSTA_TAH bit NULL
