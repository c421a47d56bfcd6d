-- Schema of part 002, as its DardabahnContext maps it by EF Core's conventions.
-- Loading this file again drops the database and starts empty.
DROP DATABASE IF EXISTS `Dardabahn`;
CREATE DATABASE `Dardabahn` CHARACTER SET utf8mb4;
USE `Dardabahn`;

CREATE TABLE `Teams` (
    `TeamId` int NOT NULL AUTO_INCREMENT,
    `Name` longtext CHARACTER SET utf8mb4 NULL,
    CONSTRAINT `PK_Teams` PRIMARY KEY (`TeamId`)
) CHARACTER SET=utf8mb4;

CREATE TABLE `Autos` (
    `AutoId` int NOT NULL AUTO_INCREMENT,
    `Farbe` longtext CHARACTER SET utf8mb4 NULL,
    `TeamId` int NULL,
    CONSTRAINT `PK_Autos` PRIMARY KEY (`AutoId`),
    CONSTRAINT `FK_Autos_Teams_TeamId` FOREIGN KEY (`TeamId`) REFERENCES `Teams` (`TeamId`)
) CHARACTER SET=utf8mb4;

CREATE TABLE `Mitglieds` (
    `MitgliedId` int NOT NULL AUTO_INCREMENT,
    `Vorname` longtext CHARACTER SET utf8mb4 NULL,
    `Nachname` longtext CHARACTER SET utf8mb4 NULL,
    `Alter` int NULL,
    `TeamId` int NULL,
    CONSTRAINT `PK_Mitglieds` PRIMARY KEY (`MitgliedId`),
    CONSTRAINT `FK_Mitglieds_Teams_TeamId` FOREIGN KEY (`TeamId`) REFERENCES `Teams` (`TeamId`)
) CHARACTER SET=utf8mb4;

CREATE TABLE `Rennstreckes` (
    `RennstreckenId` int NOT NULL AUTO_INCREMENT,
    `TeamId` int NULL,
    CONSTRAINT `PK_Rennstreckes` PRIMARY KEY (`RennstreckenId`),
    CONSTRAINT `FK_Rennstreckes_Teams_TeamId` FOREIGN KEY (`TeamId`) REFERENCES `Teams` (`TeamId`)
) CHARACTER SET=utf8mb4;

CREATE TABLE `Veranstaltungs` (
    `VeranstaltungsId` int NOT NULL AUTO_INCREMENT,
    `RennstreckenId` int NULL,
    CONSTRAINT `PK_Veranstaltungs` PRIMARY KEY (`VeranstaltungsId`),
    CONSTRAINT `FK_Veranstaltungs_Rennstreckes_RennstreckenId` FOREIGN KEY (`RennstreckenId`) REFERENCES `Rennstreckes` (`RennstreckenId`)
) CHARACTER SET=utf8mb4;

CREATE TABLE `Teilnahmes` (
    `TeilnahmeId` int NOT NULL AUTO_INCREMENT,
    `Datum` datetime(6) NULL,
    `TeamId` int NULL,
    `VeranstaltungsId` int NULL,
    CONSTRAINT `PK_Teilnahmes` PRIMARY KEY (`TeilnahmeId`),
    CONSTRAINT `FK_Teilnahmes_Teams_TeamId` FOREIGN KEY (`TeamId`) REFERENCES `Teams` (`TeamId`),
    CONSTRAINT `FK_Teilnahmes_Veranstaltungs_VeranstaltungsId` FOREIGN KEY (`VeranstaltungsId`) REFERENCES `Veranstaltungs` (`VeranstaltungsId`)
) CHARACTER SET=utf8mb4;

CREATE TABLE `Rennens` (
    `RennenId` int NOT NULL AUTO_INCREMENT,
    `Startzeit` float NULL,
    `Endzeit` float NULL,
    `Szenarien` longtext CHARACTER SET utf8mb4 NULL,
    `TeilnahmeId` int NULL,
    CONSTRAINT `PK_Rennens` PRIMARY KEY (`RennenId`),
    CONSTRAINT `FK_Rennens_Teilnahmes_TeilnahmeId` FOREIGN KEY (`TeilnahmeId`) REFERENCES `Teilnahmes` (`TeilnahmeId`)
) CHARACTER SET=utf8mb4;

CREATE INDEX `IX_Autos_TeamId` ON `Autos` (`TeamId`);

CREATE INDEX `IX_Mitglieds_TeamId` ON `Mitglieds` (`TeamId`);

CREATE INDEX `IX_Rennens_TeilnahmeId` ON `Rennens` (`TeilnahmeId`);

CREATE INDEX `IX_Rennstreckes_TeamId` ON `Rennstreckes` (`TeamId`);

CREATE INDEX `IX_Teilnahmes_TeamId` ON `Teilnahmes` (`TeamId`);

CREATE INDEX `IX_Teilnahmes_VeranstaltungsId` ON `Teilnahmes` (`VeranstaltungsId`);

CREATE INDEX `IX_Veranstaltungs_RennstreckenId` ON `Veranstaltungs` (`RennstreckenId`);
