-- Schema of part 001, as its DardabahnContext.OnModelCreating maps it.
-- Loading this file again drops the database and starts empty.
DROP DATABASE IF EXISTS `dardabahn`;
CREATE DATABASE `dardabahn` CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
USE `dardabahn`;

CREATE TABLE `team` (
  `Team_ID` int(11) NOT NULL AUTO_INCREMENT,
  `Name` varchar(255) DEFAULT NULL,
  PRIMARY KEY (`Team_ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE `auto` (
  `Auto_ID` int(11) NOT NULL AUTO_INCREMENT,
  `Farbe` varchar(255) DEFAULT NULL,
  `Team_ID` int(11) DEFAULT NULL,
  PRIMARY KEY (`Auto_ID`),
  KEY `Team_ID` (`Team_ID`),
  CONSTRAINT `auto_ibfk_1` FOREIGN KEY (`Team_ID`) REFERENCES `team` (`Team_ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE `mitglied` (
  `Mitglied_ID` int(11) NOT NULL AUTO_INCREMENT,
  `Vorname` varchar(255) DEFAULT NULL,
  `Nachname` varchar(255) DEFAULT NULL,
  `Alter` int(11) DEFAULT NULL,
  `Team_ID` int(11) DEFAULT NULL,
  PRIMARY KEY (`Mitglied_ID`),
  KEY `Team_ID` (`Team_ID`),
  CONSTRAINT `mitglied_ibfk_1` FOREIGN KEY (`Team_ID`) REFERENCES `team` (`Team_ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE `rennstrecke` (
  `Rennstrecken_ID` int(11) NOT NULL AUTO_INCREMENT,
  `Team_ID` int(11) DEFAULT NULL,
  PRIMARY KEY (`Rennstrecken_ID`),
  KEY `Team_ID` (`Team_ID`),
  CONSTRAINT `rennstrecke_ibfk_1` FOREIGN KEY (`Team_ID`) REFERENCES `team` (`Team_ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE `veranstaltung` (
  `Veranstaltungs_ID` int(11) NOT NULL AUTO_INCREMENT,
  `Rennstrecken_ID` int(11) DEFAULT NULL,
  PRIMARY KEY (`Veranstaltungs_ID`),
  KEY `Rennstrecken_ID` (`Rennstrecken_ID`),
  CONSTRAINT `veranstaltung_ibfk_1` FOREIGN KEY (`Rennstrecken_ID`) REFERENCES `rennstrecke` (`Rennstrecken_ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE `teilnahme` (
  `Teilnahme_ID` int(11) NOT NULL AUTO_INCREMENT,
  `Datum` datetime DEFAULT NULL,
  `Team_ID` int(11) DEFAULT NULL,
  `Veranstaltungs_ID` int(11) DEFAULT NULL,
  PRIMARY KEY (`Teilnahme_ID`),
  KEY `Team_ID` (`Team_ID`),
  KEY `Veranstaltungs_ID` (`Veranstaltungs_ID`),
  CONSTRAINT `teilnahme_ibfk_1` FOREIGN KEY (`Team_ID`) REFERENCES `team` (`Team_ID`),
  CONSTRAINT `teilnahme_ibfk_2` FOREIGN KEY (`Veranstaltungs_ID`) REFERENCES `veranstaltung` (`Veranstaltungs_ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE `rennen` (
  `Rennen_ID` int(11) NOT NULL AUTO_INCREMENT,
  `Startzeit` float(5,3) DEFAULT NULL,
  `Endzeit` float(5,3) DEFAULT NULL,
  `Szenarien` varchar(255) DEFAULT NULL,
  `Teilnahme_ID` int(11) DEFAULT NULL,
  PRIMARY KEY (`Rennen_ID`),
  KEY `Teilnahme_ID` (`Teilnahme_ID`),
  CONSTRAINT `rennen_ibfk_1` FOREIGN KEY (`Teilnahme_ID`) REFERENCES `teilnahme` (`Teilnahme_ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;
