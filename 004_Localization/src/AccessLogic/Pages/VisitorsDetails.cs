using System;
using System.Collections;
using System.Data;

namespace AccessLogic
{
    /// <summary>One visitor or sport member: details, number, picture, card, sport access zones, associations.</summary>
    public partial class Visitors
    {
        private DataLayer.DataLayerAccess Db { get { return this.acTrack.DataLayer; } }

        private const string VisitorColumns = "v.idVisitors, v.number, v.name, v.company, v.observations, v.idDocuments, v.docNumber, v.password, v.allowAcess, " +
            "v.enable, v.enable AS active, v.gender, v.idCardProfile, v.master, v.dateBirth, v.profession, v.address, v.fiscalNumber, v.maritalStatus, v.phone, " +
            "v.cellphone, v.email, v.protocol, v.package, v.family, v.dateRegistration, v.healthObservations, v.emergencyName, v.emergencyPhone, v.weight, v.goals, " +
            "v.preferences, v.personalTrainerName, v.personalTrainerSchedule, v.lastPayment, v.annuity, v.monthlyPayment, v.allowNegativeBalance, " +
            "v.allowMasterAssociation, v.generateRandomQrcode, v.idVisitorCardRequisition";

        /// <summary>One visitor with every detail; company (kept encrypted) comes decrypted when decrypt.</summary>
        public DataTable GetVisitor(string idVisitors, bool decrypt)
        {
            return Decrypted(Db.ExecuteQuery("SELECT " + VisitorColumns + " FROM Visitors v WHERE v.idVisitors = @p0", idVisitors), decrypt);
        }

        public DataTable GetVisitorFromNumber(int number, bool decrypt)
        {
            return Decrypted(Db.ExecuteQuery("SELECT " + VisitorColumns + " FROM Visitors v WHERE v.number = @p0", number), decrypt);
        }

        private static DataTable Decrypted(DataTable dt, bool decrypt)
        {
            if (decrypt)
            {
                foreach (DataRow row in dt.Rows)
                {
                    if (row["company"] != DBNull.Value && row["company"].ToString() != "")
                        row["company"] = AccessUtils.CryptorEngine.Decrypt(row["company"].ToString());
                }
            }
            return dt;
        }

        /// <summary>Whether the visitor of LoadVisitorData is enabled.</summary>
        public bool Active { get; private set; }

        /// <summary>Loads the state of the visitor with this number; false when there is none.</summary>
        public bool LoadVisitorData(int number)
        {
            DataTable dt = GetVisitorFromNumber(number, false);
            Active = dt.Rows.Count > 0 && Convert.ToBoolean(dt.Rows[0]["enable"]);
            return dt.Rows.Count > 0;
        }

        public bool VisitorNumberExists(int number)
        {
            return Convert.ToInt32(Db.ExecuteScalar("SELECT COUNT(*) FROM Visitors WHERE number = @p0", number)) > 0;
        }

        public bool VisitorNumberBelongsToItself(int number, string idVisitors)
        {
            return Convert.ToInt32(Db.ExecuteScalar("SELECT COUNT(*) FROM Visitors WHERE number = @p0 AND idVisitors = @p1", number, idVisitors)) > 0;
        }

        /// <summary>The next free number inside the visitors' interval (parameters min/maxIntervalVisitors); -1 when there is no visitor yet or none is free.</summary>
        public int GetNextVisitorNumber()
        {
            object max = Db.ExecuteScalar("SELECT MAX(number) FROM Visitors WHERE number >= @p0", this.acTrack.Param.MinIntervalVisitors);
            if (max == null)
                return -1;
            int next = Convert.ToInt32(max) + 1;
            int limit = this.acTrack.Param.MaxIntervalVisitors;
            return limit > 0 && next > limit ? -1 : next;
        }

        /// <summary>
        /// Adds (isNew, idVisitors "-1") or changes a visitor with all the details of the visitor page; the id, "-1" on error.
        /// company is kept encrypted (CryptorEngine), as the reports read it.
        /// </summary>
        public string AddOrUpdateVisitor(int number, string name, string company, string observations, string idDocuments, string docNumber, string password,
            string unused1, bool allowAcess, bool isNew, string idUser, bool enable, int gender, string idVisitors, string idCardProfile, int master,
            DateTime dateBirth, string profession, string address, string fiscalNumber, string maritalStatus, string phone, string cellphone, string email,
            string protocol, string package, string family, DateTime dateRegistration, string healthObservations, string emergencyName, string emergencyPhone,
            string weight, string goals, string preferences, string personalTrainerName, string personalTrainerSchedule, DateTime lastPayment, DateTime annuity,
            DateTime monthlyPayment, string unused2, bool allowNegativeBalance, bool allowMasterAssociation, bool generateRandomQrcode)
        {
            try
            {
                string id = isNew || idVisitors == "-1" ? Guid.NewGuid().ToString() : idVisitors;
                object[] values = { id, number, name, string.IsNullOrEmpty(company) ? company : AccessUtils.CryptorEngine.Encrypt(company), observations, idDocuments, docNumber, password, allowAcess, enable, gender, idCardProfile, master,
                    DateOrNull(dateBirth), profession, address, fiscalNumber, maritalStatus, phone, cellphone, email, protocol, package, family, DateOrNull(dateRegistration),
                    healthObservations, emergencyName, emergencyPhone, weight, goals, preferences, personalTrainerName, personalTrainerSchedule, DateOrNull(lastPayment),
                    DateOrNull(annuity), DateOrNull(monthlyPayment), allowNegativeBalance, allowMasterAssociation, generateRandomQrcode, idUser };
                string[] columns = ("idVisitors, number, name, company, observations, idDocuments, docNumber, password, allowAcess, enable, gender, idCardProfile, master, " +
                    "dateBirth, profession, address, fiscalNumber, maritalStatus, phone, cellphone, email, protocol, package, family, dateRegistration, healthObservations, " +
                    "emergencyName, emergencyPhone, weight, goals, preferences, personalTrainerName, personalTrainerSchedule, lastPayment, annuity, monthlyPayment, " +
                    "allowNegativeBalance, allowMasterAssociation, generateRandomQrcode, idUser").Split(',');
                string names = "", parameters = "", set = "";
                for (int i = 0; i < columns.Length; i++)
                {
                    names += (i == 0 ? "" : ", ") + columns[i].Trim();
                    parameters += (i == 0 ? "" : ", ") + "@p" + i;
                    if (i > 0)
                        set += (i == 1 ? "" : ", ") + columns[i].Trim() + " = @p" + i;
                }
                string sql = isNew || idVisitors == "-1"
                    ? "INSERT INTO Visitors (" + names + ") VALUES (" + parameters + ")"
                    : "UPDATE Visitors SET " + set + " WHERE idVisitors = @p0";
                return Db.ExecuteNonQuery(sql, values) > 0 ? id : "-1";
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("AddOrUpdateVisitor: ", ex);
                return "-1";
            }
        }

        private static object DateOrNull(DateTime date)
        {
            return date == DateTime.MinValue ? (object)null : date;
        }

        /// <summary>The number of the card a visitor holds (not returned); "" when none.</summary>
        public string VisitorAlreadyHasCard(string idVisitors)
        {
            return Convert.ToString(Db.ExecuteScalar(
                "SELECT c.cardNumber FROM Visitors v JOIN VisitorCardRequisition c ON c.idVisitorCardRequisition = v.idVisitorCardRequisition " +
                "WHERE v.idVisitors = @p0 AND c.returned = 0", idVisitors)) ?? "";
        }

        #region Picture
        /// <summary>[imageBytes, fileName].</summary>
        public DataTable GetVisitorPicture(string idVisitors)
        {
            return Db.ExecuteQuery("SELECT imageBytes, fileName FROM VisitorsPictures WHERE idVisitors = @p0", idVisitors);
        }

        public int deleteVisitorPicture(string idVisitors)
        {
            return Roles.Run(() => Db.ExecuteNonQuery("DELETE FROM VisitorsPictures WHERE idVisitors = @p0", idVisitors), "deleteVisitorPicture");
        }

        public int addVisitorPicture(string idVisitors, string fileName, byte[] imageBytes)
        {
            return Roles.Run(() => Db.ExecuteNonQuery("REPLACE INTO VisitorsPictures (idVisitors, fileName, imageBytes) VALUES (@p0, @p1, @p2)", idVisitors, fileName, imageBytes),
                "addVisitorPicture");
        }
        #endregion

        #region Sport access zones
        /// <summary>
        /// A member's access zones: [idVisitorsSportAccessZones, idAccessZones, nameAccessZone, type, nameType, idType, className, classesLimit,
        /// dailyEntries, weekEntries, monthEntries, startDate, endDate, balance] (type 2 = a class, idType its sport class).
        /// </summary>
        public DataTable GetVisitorsSportAccessZones(string idVisitors)
        {
            return Db.ExecuteQuery(
                "SELECT s.idVisitorsSportAccessZones, s.idAccessZones, IFNULL(z.name, '') AS nameAccessZone, s.type, '' AS nameType, s.idType, IFNULL(c.name, '') AS className, " +
                "s.classesLimit, s.dailyEntries, s.weekEntries, s.monthEntries, s.startDate, s.endDate, s.balance FROM VisitorsSportAccessZones s " +
                "LEFT JOIN AccessZones z ON z.idAccessZones = s.idAccessZones LEFT JOIN SportClasses c ON c.idSportClasses = s.idType WHERE s.idVisitors = @p0 ORDER BY s.startDate",
                idVisitors);
        }

        public int DeleteVisitorsSportAccessZones(string idVisitors)
        {
            return Roles.Run(() => Db.ExecuteNonQuery("DELETE FROM VisitorsSportAccessZones WHERE idVisitors = @p0", idVisitors), "DeleteVisitorsSportAccessZones");
        }

        public int AddVisitorsSportAccessZones(string idVisitors, string idAccessZones, int type, string idType, DateTime startDate, DateTime endDate, int classesLimit,
            int dailyEntries, int weekEntries, int monthEntries, string balance)
        {
            return Roles.Run(() => Db.ExecuteNonQuery(
                "INSERT INTO VisitorsSportAccessZones (idVisitorsSportAccessZones, idVisitors, idAccessZones, type, idType, startDate, endDate, classesLimit, dailyEntries, " +
                "weekEntries, monthEntries, balance) VALUES (UUID(), @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)",
                idVisitors, idAccessZones, type, idType, startDate, endDate, classesLimit, dailyEntries, weekEntries, monthEntries, balance), "AddVisitorsSportAccessZones");
        }

        /// <summary>The members enrolled on a day in the sport classes of quotedIdSportClasses ("'id1', 'id2'"): [idVisitors, idType].</summary>
        public DataTable GetVisitorsInClasses(DateTime day, string quotedIdSportClasses)
        {
            return Db.ExecuteQuery("SELECT DISTINCT idVisitors, idType FROM VisitorsSportAccessZones WHERE type = 2 AND idType IN (" + quotedIdSportClasses + ") " +
                "AND startDate <= @p0 AND endDate >= @p0", day);
        }
        #endregion

        #region Associations (a master card and the visitors under it)
        /// <summary>The visitors associated under a visitor: [idVisitorsUnder].</summary>
        public DataTable GetVisitorsAssociationsUnder(string idVisitors)
        {
            return Db.ExecuteQuery("SELECT idVisitorsUnder FROM VisitorsAssociations WHERE idVisitors = @p0", idVisitors);
        }

        public int DeleteVisitorsAssociationsUnder(string idVisitors)
        {
            return Roles.Run(() => Db.ExecuteNonQuery("DELETE FROM VisitorsAssociations WHERE idVisitors = @p0", idVisitors), "DeleteVisitorsAssociationsUnder");
        }
        #endregion
    }

    /// <summary>The cards lent to visitors (table VisitorCardRequisition).</summary>
    public class CardRequisition
    {
        private readonly AccessTrack acTrack;

        public CardRequisition(AccessTrack acTrack)
        {
            this.acTrack = acTrack;
        }

        private DataLayer.DataLayerAccess Db { get { return this.acTrack.DataLayer; } }

        /// <summary>[idVisitorCardRequisition, cardNumber, hexaCard, expiringDate, balance, returned].</summary>
        public DataTable GetVisitorCardRequisition(string idVisitorCardRequisition)
        {
            return Db.ExecuteQuery("SELECT idVisitorCardRequisition, cardNumber, hexaCard, expiringDate, balance, returned FROM VisitorCardRequisition WHERE idVisitorCardRequisition = @p0",
                idVisitorCardRequisition);
        }

        /// <summary>Lends a card to a visitor; the requisition's id, "-1" on error.</summary>
        public string AddVisitorRFIDcardRequisition(string cardNumber, DateTime requestDate, string idVisitors, string idCardType, string hexaCard, int value, DateTime expiringDate)
        {
            try
            {
                string id = Guid.NewGuid().ToString();
                Db.ExecuteNonQuery("INSERT INTO VisitorCardRequisition (idVisitorCardRequisition, cardNumber, requestDate, idVisitors, idCardType, hexaCard, value, expiringDate, returned) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, 0)", id, cardNumber, requestDate, idVisitors, idCardType, hexaCard, value, expiringDate);
                return id;
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("AddVisitorRFIDcardRequisition: ", ex);
                return "-1";
            }
        }

        public int UpdateExpiringDateVisitorCard(DateTime expiringDate, string idVisitorCardRequisition, string hexaCard)
        {
            return Roles.Run(() => Db.ExecuteNonQuery("UPDATE VisitorCardRequisition SET expiringDate = @p0, hexaCard = @p2 WHERE idVisitorCardRequisition = @p1",
                expiringDate, idVisitorCardRequisition, hexaCard), "UpdateExpiringDateVisitorCard");
        }

        /// <summary>Makes a requisition the visitor's current card ("NULL" = the visitor holds none).</summary>
        public int UpdateVisitorRfidCardRequisiton(string idVisitorCardRequisition, string idVisitors)
        {
            return Roles.Run(() => Db.ExecuteNonQuery("UPDATE Visitors SET idVisitorCardRequisition = @p0 WHERE idVisitors = @p1",
                idVisitorCardRequisition == "NULL" ? null : idVisitorCardRequisition, idVisitors), "UpdateVisitorRfidCardRequisiton");
        }

        /// <summary>Puts credit - debit on a card's balance; false on error.</summary>
        public bool ChargeVisitorCard(decimal credit, decimal debit, string idVisitorCardRequisition)
        {
            return Roles.Run(() => Db.ExecuteNonQuery("UPDATE VisitorCardRequisition SET balance = balance + @p0 - @p1 WHERE idVisitorCardRequisition = @p2",
                credit, debit, idVisitorCardRequisition), "ChargeVisitorCard") > 0;
        }

        /// <summary>
        /// The visitor holding a card (not returned): [idVisitor, visitorNumber, visitorName, company, allowMasterAssociation, underVisitor ("1" when the
        /// card's holder is under another visitor), idVisitorCardRequisition, cardNumber, number, name] (number and name: the holder's, for the export).
        /// onlyEnabled: only enabled visitors.
        /// </summary>
        public DataTable GetVisitorUnreturnedCard(string cardNumber, bool onlyEnabled)
        {
            return Db.ExecuteQuery(
                "SELECT v.idVisitors AS idVisitor, v.number AS visitorNumber, v.name AS visitorName, v.company, v.allowMasterAssociation, " +
                "IF(EXISTS (SELECT 1 FROM VisitorsAssociations a WHERE a.idVisitorsUnder = v.idVisitors), '1', '0') AS underVisitor, " +
                "c.idVisitorCardRequisition, c.cardNumber, v.number, v.name FROM VisitorCardRequisition c JOIN Visitors v ON v.idVisitors = c.idVisitors " +
                "WHERE c.cardNumber = @p0 AND c.returned = 0 AND (@p1 = 0 OR v.enable = 1)", cardNumber, onlyEnabled);
        }
    }

    /// <summary>A visitor's account (table Acounts): the credit and debit to put on a new card, and the open account lines.</summary>
    public class Acounts
    {
        private readonly AccessTrack acTrack;

        public Acounts(AccessTrack acTrack)
        {
            this.acTrack = acTrack;
        }

        /// <summary>The amounts a new card is charged with (0 unless a caller sets them).</summary>
        public decimal Credit { get; set; }
        public decimal Debit { get; set; }

        /// <summary>Closes a visitor's open account lines; false on error.</summary>
        public bool CloseCurrentAcount(string idVisitors)
        {
            return Roles.Run(() => this.acTrack.DataLayer.ExecuteNonQuery("UPDATE Acounts SET closed = 1 WHERE idVisitors = @p0 AND closed = 0", idVisitors), "CloseCurrentAcount") >= 0;
        }

        public int AddAcount(string idVisitors, decimal credit, decimal debit, string description, DateTime date)
        {
            return Roles.Run(() => this.acTrack.DataLayer.ExecuteNonQuery(
                "INSERT INTO Acounts (idAcounts, idVisitors, credit, debit, description, date, closed) VALUES (UUID(), @p0, @p1, @p2, @p3, @p4, 0)",
                idVisitors, credit, debit, description, date), "AddAcount");
        }
    }

    /// <summary>Card profiles (table CardProfiles).</summary>
    public class CardProfiles
    {
        private readonly AccessTrack acTrack;

        public CardProfiles(AccessTrack acTrack)
        {
            this.acTrack = acTrack;
        }

        /// <summary>[idCardProfile, name], loaded by LoadAllCardProfiles.</summary>
        public DataTable DtAllCardProfiles { get; set; }

        public void LoadAllCardProfiles()
        {
            DtAllCardProfiles = this.acTrack.DataLayer.ExecuteQuery("SELECT idCardProfile, name FROM CardProfiles ORDER BY name");
        }
    }

    /// <summary>The visitors' week schedules on the devices (table VisitorsTimeZones).</summary>
    public class VisitorSchedules
    {
        private readonly AccessTrack acTrack;

        public VisitorSchedules(AccessTrack acTrack)
        {
            this.acTrack = acTrack;
        }

        /// <summary>Removes a visitor's schedules; the rows deleted as text, "-1" on error.</summary>
        public string DelVisitorSchedules(string idVisitors)
        {
            return Roles.Run(() => this.acTrack.DataLayer.ExecuteNonQuery("DELETE FROM VisitorsTimeZones WHERE idVisitors = @p0", idVisitors), "DelVisitorSchedules").ToString();
        }
    }

    /// <summary>The visitors' door rights on controllers (table VisitorsInDevice).</summary>
    public class Doors
    {
        private readonly AccessTrack acTrack;

        public Doors(AccessTrack acTrack)
        {
            this.acTrack = acTrack;
        }

        public int DelVisitorInDoor(string idVisitors)
        {
            return Roles.Run(() => this.acTrack.DataLayer.ExecuteNonQuery("DELETE FROM VisitorsInDevice WHERE idVisitors = @p0", idVisitors), "DelVisitorInDoor");
        }
    }

    public partial class Cards
    {
        /// <summary>
        /// Takes a lent card back: the requisition is marked returned and the visitor holds no card any more. Adds -1 to
        /// results when that fails, and returns results.
        /// </summary>
        public ArrayList ReturnCard(ArrayList results, string cardNumber, string idVisitors, string idVisitorCardRequisition)
        {
            int rows = Roles.Run(() => this.acTrack.DataLayer.ExecuteNonQuery(
                "UPDATE VisitorCardRequisition SET returned = 1, returnDate = NOW() WHERE idVisitorCardRequisition = @p0 AND cardNumber = @p1", idVisitorCardRequisition, cardNumber), "ReturnCard");
            if (rows > 0)
                rows = Roles.Run(() => this.acTrack.DataLayer.ExecuteNonQuery("UPDATE Visitors SET idVisitorCardRequisition = NULL WHERE idVisitors = @p0", idVisitors), "ReturnCard");
            if (rows < 0)
                results.Add(-1);
            return results;
        }
    }

    public partial class Users
    {
        /// <summary>The user account of a visitor: [idUsersData, username].</summary>
        public DataTable GetUserDataByIdVisitors(string idVisitors)
        {
            return this.acTrack.DataLayer.ExecuteQuery("SELECT idUsers AS idUsersData, username FROM Users WHERE idVisitors = @p0", idVisitors);
        }

        /// <summary>Adds a visitor's user account; its id, "-1" on error.</summary>
        public string AddUserVisitor(string name, string email, string username, string password, bool enable, string phone, string idVisitors)
        {
            return Roles.Add(id => this.acTrack.DataLayer.ExecuteNonQuery("INSERT INTO Users (idUsers, username, password, name, email, active, enable, phone, idVisitors) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, 1, @p5, @p6, @p7)", id, username, HashPassword(password), name, email, enable, phone, idVisitors), "AddUserVisitor");
        }

        public int ChangeUserVisitor(string name, string email, string username, string password, string phone, string idUsers)
        {
            return Roles.Run(() => this.acTrack.DataLayer.ExecuteNonQuery("UPDATE Users SET name = @p0, email = @p1, username = @p2, password = @p3, phone = @p4 WHERE idUsers = @p5",
                name, email, username, HashPassword(password), phone, idUsers), "ChangeUserVisitor");
        }

        /// <summary>Deletes a user and its roles, departments and devices; the rows deleted from Users, -1 on error.</summary>
        public int DelUsers(string idUsers)
        {
            return Roles.Run(() =>
            {
                foreach (string table in new[] { "UsersRoles", "UsersDepartments", "UsersDevices" })
                    this.acTrack.DataLayer.ExecuteNonQuery("DELETE FROM " + table + " WHERE idUsers = @p0", idUsers);
                return this.acTrack.DataLayer.ExecuteNonQuery("DELETE FROM Users WHERE idUsers = @p0", idUsers);
            }, "DelUsers");
        }
    }

    public partial class AllAuxTables
    {
        /// <summary>The kinds of identity document: [idDocuments, name].</summary>
        public DataTable Documents { get { return Db.ExecuteQuery("SELECT idDocuments, name FROM Documents ORDER BY name"); } }
    }

    public partial class AccessTrack
    {
        private CardRequisition cardRequisition;
        private Acounts acounts;
        private CardProfiles cardProfiles;
        private VisitorSchedules visitorSchedules;
        private Doors doors;
        private Cards cards;

        public CardRequisition CardRequisition { get { return cardRequisition ?? (cardRequisition = new CardRequisition(this)); } set { cardRequisition = value; } }
        public Acounts Acounts { get { return acounts ?? (acounts = new Acounts(this)); } set { acounts = value; } }
        public CardProfiles CardProfiles { get { return cardProfiles ?? (cardProfiles = new CardProfiles(this)); } set { cardProfiles = value; } }
        public VisitorSchedules VisitorSchedules { get { return visitorSchedules ?? (visitorSchedules = new VisitorSchedules(this)); } set { visitorSchedules = value; } }
        public Doors Doors { get { return doors ?? (doors = new Doors(this)); } set { doors = value; } }
        public Cards Cards { get { return cards ?? (cards = new Cards(this)); } set { cards = value; } }
    }

    /// <summary>The employees' RFID cards (table RfidCards) and the return of visitors' cards.</summary>
    public partial class Cards
    {
        private readonly AccessTrack acTrack;

        public Cards(AccessTrack acTrack)
        {
            this.acTrack = acTrack;
        }
    }
}
