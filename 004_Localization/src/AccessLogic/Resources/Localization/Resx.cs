namespace AccessLogic.Resources.Localization {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Activation.Licensing.ActivationLicenseProvider))]
    public class Resx {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AccessLogic.Resources.Localization.Resx", typeof(Resx).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to About.
        /// </summary>
        public static string About {
            get {
                return ResourceManager.GetString("About", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access allowed.
        /// </summary>
        public static string AccessAllowed {
            get {
                return ResourceManager.GetString("AccessAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access denied.
        /// </summary>
        public static string AccessDenied {
            get {
                return ResourceManager.GetString("AccessDenied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access device.
        /// </summary>
        public static string AccessDevice {
            get {
                return ResourceManager.GetString("AccessDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access methods.
        /// </summary>
        public static string AccessMethods {
            get {
                return ResourceManager.GetString("AccessMethods", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access times.
        /// </summary>
        public static string AccessTimes {
            get {
                return ResourceManager.GetString("AccessTimes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active.
        /// </summary>
        public static string ActiveF {
            get {
                return ResourceManager.GetString("ActiveF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active.
        /// </summary>
        public static string ActiveM {
            get {
                return ResourceManager.GetString("ActiveM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Added successfully.
        /// </summary>
        public static string AddedSuccessfullyM {
            get {
                return ResourceManager.GetString("AddedSuccessfullyM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} added successfully.
        /// </summary>
        public static string AddedSuccessfulyPersonalized {
            get {
                return ResourceManager.GetString("AddedSuccessfulyPersonalized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add movement.
        /// </summary>
        public static string AddMovement {
            get {
                return ResourceManager.GetString("AddMovement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Address.
        /// </summary>
        public static string Address {
            get {
                return ResourceManager.GetString("Address", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Administrator.
        /// </summary>
        public static string Administrator {
            get {
                return ResourceManager.GetString("Administrator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Admin permissions for approval.
        /// </summary>
        public static string AdminPermissionsForApproval {
            get {
                return ResourceManager.GetString("AdminPermissionsForApproval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Admission date.
        /// </summary>
        public static string AdmissionDate {
            get {
                return ResourceManager.GetString("AdmissionDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Age.
        /// </summary>
        public static string Age {
            get {
                return ResourceManager.GetString("Age", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All.
        /// </summary>
        public static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All.
        /// </summary>
        public static string AllF {
            get {
                return ResourceManager.GetString("AllF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All.
        /// </summary>
        public static string AllM {
            get {
                return ResourceManager.GetString("AllM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The desired terminal has already been added.
        /// </summary>
        public static string AlreadyAddedTheDesiredTerminal {
            get {
                return ResourceManager.GetString("AlreadyAddedTheDesiredTerminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disassociate visitor.
        /// </summary>
        public static string AnassociateVisitor {
            get {
                return ResourceManager.GetString("AnassociateVisitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred in the import process, make sure the file is correct.
        /// </summary>
        public static string AnErrorOccurredImportProcessMakeSure {
            get {
                return ResourceManager.GetString("AnErrorOccurredImportProcessMakeSure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred when changing the schedule, try again.
        /// </summary>
        public static string AnErrorOccurredWhenChangingTheScheduleTryAgain {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhenChangingTheScheduleTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred when registering in the database, try again.
        /// </summary>
        public static string AnErrorOccurredWhenRegisteringInTheDatabaseTryAgain {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhenRegisteringInTheDatabaseTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while inserting the record, try again.
        /// </summary>
        public static string AnErrorOccurredWhileInsertingTheRecordTryAgain {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileInsertingTheRecordTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while registering the visiting hours, try again.
        /// </summary>
        public static string AnErrorOccurredWhileRegisteringTheHoursForVisitingTryAgain {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileRegisteringTheHoursForVisitingTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while registering the card request in the database, try again.
        /// </summary>
        public static string AnErrorOccurredWhileRegisteringTheRequestCardInTheDatabaseTryAgain {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileRegisteringTheRequestCardInTheDatabaseTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while saving the time, try again.
        /// </summary>
        public static string AnErrorOccurredWhileSavingTheTimeTryAgain {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileSavingTheTimeTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Application parameters.
        /// </summary>
        public static string ApplicationParameters {
            get {
                return ResourceManager.GetString("ApplicationParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attendance device.
        /// </summary>
        public static string AssiduityDevice {
            get {
                return ResourceManager.GetString("AssiduityDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic approval.
        /// </summary>
        public static string AutomaticApproval {
            get {
                return ResourceManager.GetString("AutomaticApproval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back.
        /// </summary>
        public static string Back {
            get {
                return ResourceManager.GetString("Back", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Birth date.
        /// </summary>
        public static string Birthdate {
            get {
                return ResourceManager.GetString("Birthdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blood type.
        /// </summary>
        public static string BloodType {
            get {
                return ResourceManager.GetString("BloodType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This access zone cannot be deleted because it is configured.
        /// </summary>
        public static string CannotDeleteConfigAccessZone {
            get {
                return ResourceManager.GetString("CannotDeleteConfigAccessZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This access zone cannot be edited because it is configured.
        /// </summary>
        public static string CannotEditConfigAccessZone {
            get {
                return ResourceManager.GetString("CannotEditConfigAccessZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card.
        /// </summary>
        public static string Card {
            get {
                return ResourceManager.GetString("Card", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card number.
        /// </summary>
        public static string CardNumber {
            get {
                return ResourceManager.GetString("CardNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cards returned successfully, however an error occurred while deleting some visitors from the terminals, try to remove them manually.
        /// </summary>
        public static string CardsReturnedSuccessfullyHoweverOccurredAnErrorWhileDeletingSomeVisitorsOfTerminalsTryRemoveManually {
            get {
                return ResourceManager.GetString("CardsReturnedSuccessfullyHoweverOccurredAnErrorWhileDeletingSomeVisitorsOfTerminalsTryRemoveManually", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changed successfully.
        /// </summary>
        public static string ChangedWithASuccess {
            get {
                return ResourceManager.GetString("ChangedWithASuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change password.
        /// </summary>
        public static string ChangePassword {
            get {
                return ResourceManager.GetString("ChangePassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change password on next use.
        /// </summary>
        public static string ChangePasswordForNextUse {
            get {
                return ResourceManager.GetString("ChangePasswordForNextUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The change was successful.
        /// </summary>
        public static string ChangeWasSuccessful {
            get {
                return ResourceManager.GetString("ChangeWasSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose class.
        /// </summary>
        public static string ChooseClass {
            get {
                return ResourceManager.GetString("ChooseClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose classroom.
        /// </summary>
        public static string ChooseClassroom {
            get {
                return ResourceManager.GetString("ChooseClassroom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose dates.
        /// </summary>
        public static string ChooseDates {
            get {
                return ResourceManager.GetString("ChooseDates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose entry control.
        /// </summary>
        public static string ChooseEntryControl {
            get {
                return ResourceManager.GetString("ChooseEntryControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose zone.
        /// </summary>
        public static string ChooseZone {
            get {
                return ResourceManager.GetString("ChooseZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cities.
        /// </summary>
        public static string Cities {
            get {
                return ResourceManager.GetString("Cities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to City.
        /// </summary>
        public static string City {
            get {
                return ResourceManager.GetString("City", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to City of work.
        /// </summary>
        public static string CityOfWork {
            get {
                return ResourceManager.GetString("CityOfWork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Class changed.
        /// </summary>
        public static string ClassChanged {
            get {
                return ResourceManager.GetString("ClassChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Classes.
        /// </summary>
        public static string Classes {
            get {
                return ResourceManager.GetString("Classes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Class inserted.
        /// </summary>
        public static string ClassInserted {
            get {
                return ResourceManager.GetString("ClassInserted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The class has reached its enrolment limit.
        /// </summary>
        public static string ClassLimitEnroll {
            get {
                return ResourceManager.GetString("ClassLimitEnroll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client mode.
        /// </summary>
        public static string ClientMode {
            get {
                return ResourceManager.GetString("ClientMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code.
        /// </summary>
        public static string Code {
            get {
                return ResourceManager.GetString("Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The code and name fields must be filled in.
        /// </summary>
        public static string CodeAndNameFieldsMustBeFilled {
            get {
                return ResourceManager.GetString("CodeAndNameFieldsMustBeFilled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communications.
        /// </summary>
        public static string Comms {
            get {
                return ResourceManager.GetString("Comms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Company data.
        /// </summary>
        public static string CompanyData {
            get {
                return ResourceManager.GetString("CompanyData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Company email.
        /// </summary>
        public static string CompanyEmail {
            get {
                return ResourceManager.GetString("CompanyEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Company mobile phone.
        /// </summary>
        public static string CompanyMobilePhone {
            get {
                return ResourceManager.GetString("CompanyMobilePhone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Company name.
        /// </summary>
        public static string CompanyName {
            get {
                return ResourceManager.GetString("CompanyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Company phone.
        /// </summary>
        public static string CompanyPhone {
            get {
                return ResourceManager.GetString("CompanyPhone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Concluded.
        /// </summary>
        public static string Concluded {
            get {
                return ResourceManager.GetString("Concluded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conclusion date.
        /// </summary>
        public static string ConcludedDate {
            get {
                return ResourceManager.GetString("ConcludedDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm.
        /// </summary>
        public static string Confirm {
            get {
                return ResourceManager.GetString("Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The confirmation of the new password is not correct.
        /// </summary>
        public static string ConfirmationOfTheNewPassordIsNotCorrect {
            get {
                return ResourceManager.GetString("ConfirmationOfTheNewPassordIsNotCorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirmation of the new password.
        /// </summary>
        public static string ConfirmationOfTheNewPassword {
            get {
                return ResourceManager.GetString("ConfirmationOfTheNewPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consult.
        /// </summary>
        public static string Consult {
            get {
                return ResourceManager.GetString("Consult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact.
        /// </summary>
        public static string Contact {
            get {
                return ResourceManager.GetString("Contact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contacts.
        /// </summary>
        public static string Contacts {
            get {
                return ResourceManager.GetString("Contacts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Count by zone.
        /// </summary>
        public static string CountByZone {
            get {
                return ResourceManager.GetString("CountByZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Count of entries and exits.
        /// </summary>
        public static string CountEntriesExits {
            get {
                return ResourceManager.GetString("CountEntriesExits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Countries.
        /// </summary>
        public static string Countries {
            get {
                return ResourceManager.GetString("Countries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Country.
        /// </summary>
        public static string Country {
            get {
                return ResourceManager.GetString("Country", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current search criteria contain no data to generate and display the report.
        /// </summary>
        public static string CurrentSearchCriteriaContainNoDataToGenerateDisplayTheReport {
            get {
                return ResourceManager.GetString("CurrentSearchCriteriaContainNoDataToGenerateDisplayTheReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daily accesses.
        /// </summary>
        public static string DailyAccesses {
            get {
                return ResourceManager.GetString("DailyAccesses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daily plans.
        /// </summary>
        public static string DailyPlans {
            get {
                return ResourceManager.GetString("DailyPlans", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daily schedule.
        /// </summary>
        public static string DailySchedule {
            get {
                return ResourceManager.GetString("DailySchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daily work hours.
        /// </summary>
        public static string DailyWorkHours {
            get {
                return ResourceManager.GetString("DailyWorkHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard.
        /// </summary>
        public static string Dashboard {
            get {
                return ResourceManager.GetString("Dashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database.
        /// </summary>
        public static string Database {
            get {
                return ResourceManager.GetString("Database", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data changed successfully.
        /// </summary>
        public static string DataChangesWithSuccess {
            get {
                return ResourceManager.GetString("DataChangesWithSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data saved successfully.
        /// </summary>
        public static string DataSavedSuccessfully {
            get {
                return ResourceManager.GetString("DataSavedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data updated successfully.
        /// </summary>
        public static string DataUpdatedSuccessfully {
            get {
                return ResourceManager.GetString("DataUpdatedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date.
        /// </summary>
        public static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date of birth.
        /// </summary>
        public static string DateBirth {
            get {
                return ResourceManager.GetString("DateBirth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date of entry into public service.
        /// </summary>
        public static string DatePublicServiceEntry {
            get {
                return ResourceManager.GetString("DatePublicServiceEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Day.
        /// </summary>
        public static string Day {
            get {
                return ResourceManager.GetString("Day", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing days.
        /// </summary>
        public static string DaysProcessing {
            get {
                return ResourceManager.GetString("DaysProcessing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Days to repeat.
        /// </summary>
        public static string DaysToRepeat {
            get {
                return ResourceManager.GetString("DaysToRepeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete device movements after each import.
        /// </summary>
        public static string DeleteDeviceMovesAfterEachImport {
            get {
                return ResourceManager.GetString("DeleteDeviceMovesAfterEachImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} deleted successfully.
        /// </summary>
        public static string DeletedSuccessfullyPersonalized {
            get {
                return ResourceManager.GetString("DeletedSuccessfullyPersonalized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete the employee and all their data.
        /// </summary>
        public static string DeleteEmployeeAndAllTheirData {
            get {
                return ResourceManager.GetString("DeleteEmployeeAndAllTheirData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete faces.
        /// </summary>
        public static string DeleteFaces {
            get {
                return ResourceManager.GetString("DeleteFaces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete fingerprints.
        /// </summary>
        public static string DeleteFingerprints {
            get {
                return ResourceManager.GetString("DeleteFingerprints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Department.
        /// </summary>
        public static string Department {
            get {
                return ResourceManager.GetString("Department", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Departments.
        /// </summary>
        public static string Departments {
            get {
                return ResourceManager.GetString("Departments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Department successfully added.
        /// </summary>
        public static string DepartmentSuccessfullyAdded {
            get {
                return ResourceManager.GetString("DepartmentSuccessfullyAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device.
        /// </summary>
        public static string Device {
            get {
                return ResourceManager.GetString("Device", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device brand.
        /// </summary>
        public static string DeviceBrand {
            get {
                return ResourceManager.GetString("DeviceBrand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device model.
        /// </summary>
        public static string DeviceModel {
            get {
                return ResourceManager.GetString("DeviceModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device name.
        /// </summary>
        public static string DeviceName {
            get {
                return ResourceManager.GetString("DeviceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device number.
        /// </summary>
        public static string DeviceNumber {
            get {
                return ResourceManager.GetString("DeviceNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Devices.
        /// </summary>
        public static string Devices {
            get {
                return ResourceManager.GetString("Devices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device accesses.
        /// </summary>
        public static string DevicesAccesses {
            get {
                return ResourceManager.GetString("DevicesAccesses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device successfully added.
        /// </summary>
        public static string DeviceSuccessfullyAdded {
            get {
                return ResourceManager.GetString("DeviceSuccessfullyAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device visitors.
        /// </summary>
        public static string DevicesVisitors {
            get {
                return ResourceManager.GetString("DevicesVisitors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no cards to return in the list.
        /// </summary>
        public static string DoesntExistCardsToReturnInList {
            get {
                return ResourceManager.GetString("DoesntExistCardsToReturnInList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door {0} successfully opened.
        /// </summary>
        public static string Door0SuccessfullyOpened {
            get {
                return ResourceManager.GetString("Door0SuccessfullyOpened", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit.
        /// </summary>
        public static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Elevated temperature.
        /// </summary>
        public static string ElevatedTemperature {
            get {
                return ResourceManager.GetString("ElevatedTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email.
        /// </summary>
        public static string Email {
            get {
                return ResourceManager.GetString("Email", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email configuration.
        /// </summary>
        public static string EmailConfig {
            get {
                return ResourceManager.GetString("EmailConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Emergencies.
        /// </summary>
        public static string Emergencies {
            get {
                return ResourceManager.GetString("Emergencies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Employee.
        /// </summary>
        public static string Employee {
            get {
                return ResourceManager.GetString("Employee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Employee deleted successfully.
        /// </summary>
        public static string EmployeeDeleteWithSuccess {
            get {
                return ResourceManager.GetString("EmployeeDeleteWithSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Employee disabled successfully.
        /// </summary>
        public static string EmployeeDisableSuccessfully {
            get {
                return ResourceManager.GetString("EmployeeDisableSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The employee number already exists.
        /// </summary>
        public static string EmployeeNumberAlreadyExists {
            get {
                return ResourceManager.GetString("EmployeeNumberAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Employees.
        /// </summary>
        public static string Employees {
            get {
                return ResourceManager.GetString("Employees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The employee limit of the cloud version has been reached.
        /// </summary>
        public static string EmployeesLimitTheCloudVersionHit {
            get {
                return ResourceManager.GetString("EmployeesLimitTheCloudVersionHit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Employees on devices.
        /// </summary>
        public static string EmployeesOnDevices {
            get {
                return ResourceManager.GetString("EmployeesOnDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Employee successfully activated.
        /// </summary>
        public static string EmployeeSuccessfullyActivated {
            get {
                return ResourceManager.GetString("EmployeeSuccessfullyActivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable.
        /// </summary>
        public static string Enable {
            get {
                return ResourceManager.GetString("Enable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End date.
        /// </summary>
        public static string EndDate {
            get {
                return ResourceManager.GetString("EndDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End of task.
        /// </summary>
        public static string EndTask {
            get {
                return ResourceManager.GetString("EndTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter.
        /// </summary>
        public static string Enter {
            get {
                return ResourceManager.GetString("Enter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the account id.
        /// </summary>
        public static string EnterAccountId {
            get {
                return ResourceManager.GetString("EnterAccountId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter only numbers in the employee field (max. 9).
        /// </summary>
        public static string EnterOnlyNumbersInTheEmployeeFieldMax9 {
            get {
                return ResourceManager.GetString("EnterOnlyNumbersInTheEmployeeFieldMax9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the password.
        /// </summary>
        public static string EnterPassword {
            get {
                return ResourceManager.GetString("EnterPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the user.
        /// </summary>
        public static string EnterUser {
            get {
                return ResourceManager.GetString("EnterUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entry.
        /// </summary>
        public static string Entry {
            get {
                return ResourceManager.GetString("Entry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entry after external work.
        /// </summary>
        public static string EntryAfterWorkingAbroad {
            get {
                return ResourceManager.GetString("EntryAfterWorkingAbroad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entry from break.
        /// </summary>
        public static string EntryBreak {
            get {
                return ResourceManager.GetString("EntryBreak", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entry date.
        /// </summary>
        public static string EntryDate {
            get {
                return ResourceManager.GetString("EntryDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entry overtime.
        /// </summary>
        public static string EntryExtraHours {
            get {
                return ResourceManager.GetString("EntryExtraHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entry hour.
        /// </summary>
        public static string EntryHour {
            get {
                return ResourceManager.GetString("EntryHour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entry to work.
        /// </summary>
        public static string EntryWork {
            get {
                return ResourceManager.GetString("EntryWork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ERP code.
        /// </summary>
        public static string ErpCode {
            get {
                return ResourceManager.GetString("ErpCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error adding data.
        /// </summary>
        public static string ErrorAddingData {
            get {
                return ResourceManager.GetString("ErrorAddingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error adding department.
        /// </summary>
        public static string ErrorAddingDepartment {
            get {
                return ResourceManager.GetString("ErrorAddingDepartment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error adding device.
        /// </summary>
        public static string ErrorAddingDevice {
            get {
                return ResourceManager.GetString("ErrorAddingDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error adding group.
        /// </summary>
        public static string ErrorAddingGroup {
            get {
                return ResourceManager.GetString("ErrorAddingGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error adding holiday.
        /// </summary>
        public static string ErrorAddingHoliday {
            get {
                return ResourceManager.GetString("ErrorAddingHoliday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error adding new permissions.
        /// </summary>
        public static string ErrorAddingNewPermissions {
            get {
                return ResourceManager.GetString("ErrorAddingNewPermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error adding news.
        /// </summary>
        public static string ErrorAddingNews {
            get {
                return ResourceManager.GetString("ErrorAddingNews", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error adding RFID card information.
        /// </summary>
        public static string ErrorAddingRfidCardInformation {
            get {
                return ResourceManager.GetString("ErrorAddingRfidCardInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error adding service.
        /// </summary>
        public static string ErrorAddingService {
            get {
                return ResourceManager.GetString("ErrorAddingService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error adding warning.
        /// </summary>
        public static string ErrorAddingWarning {
            get {
                return ResourceManager.GetString("ErrorAddingWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error associating user with service.
        /// </summary>
        public static string ErrorAssociateUserService {
            get {
                return ResourceManager.GetString("ErrorAssociateUserService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error changing group.
        /// </summary>
        public static string ErrorChangeGroup {
            get {
                return ResourceManager.GetString("ErrorChangeGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error changing class.
        /// </summary>
        public static string ErrorChangingClass {
            get {
                return ResourceManager.GetString("ErrorChangingClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error changing department.
        /// </summary>
        public static string ErrorChangingDepartment {
            get {
                return ResourceManager.GetString("ErrorChangingDepartment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error changing the data.
        /// </summary>
        public static string ErrorChangingTheData {
            get {
                return ResourceManager.GetString("ErrorChangingTheData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error checking whether the initials already exist.
        /// </summary>
        public static string ErrorCheckingIfTheInitialsAlreadyExist {
            get {
                return ResourceManager.GetString("ErrorCheckingIfTheInitialsAlreadyExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error creating the permissions.
        /// </summary>
        public static string ErrorCreatingThePermissions {
            get {
                return ResourceManager.GetString("ErrorCreatingThePermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error creating user.
        /// </summary>
        public static string ErrorCreatingUser {
            get {
                return ResourceManager.GetString("ErrorCreatingUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error deleting service.
        /// </summary>
        public static string ErrorDeleteService {
            get {
                return ResourceManager.GetString("ErrorDeleteService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error deleting faces.
        /// </summary>
        public static string ErrorDeletingFaces {
            get {
                return ResourceManager.GetString("ErrorDeletingFaces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error deleting fingerprints.
        /// </summary>
        public static string ErrorDeletingFingerprints {
            get {
                return ResourceManager.GetString("ErrorDeletingFingerprints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error deleting holiday.
        /// </summary>
        public static string ErrorDeletingHoliday {
            get {
                return ResourceManager.GetString("ErrorDeletingHoliday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error deleting warning.
        /// </summary>
        public static string ErrorDeletingWarning {
            get {
                return ResourceManager.GetString("ErrorDeletingWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error disabling employee.
        /// </summary>
        public static string ErrorDisableEmployee {
            get {
                return ResourceManager.GetString("ErrorDisableEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error enabling employee.
        /// </summary>
        public static string ErrorEnableEmployee {
            get {
                return ResourceManager.GetString("ErrorEnableEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error modifying device.
        /// </summary>
        public static string ErrorModifiedDevice {
            get {
                return ResourceManager.GetString("ErrorModifiedDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error modifying holiday.
        /// </summary>
        public static string ErrorModifiedHoliday {
            get {
                return ResourceManager.GetString("ErrorModifiedHoliday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error saving class.
        /// </summary>
        public static string ErrorSavingClass {
            get {
                return ResourceManager.GetString("ErrorSavingClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error selecting the available parameters in the database.
        /// </summary>
        public static string ErrorSelectingAvailableParametersInDatabase {
            get {
                return ResourceManager.GetString("ErrorSelectingAvailableParametersInDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error selecting the image.
        /// </summary>
        public static string ErrorSelectTheImage {
            get {
                return ResourceManager.GetString("ErrorSelectTheImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error changing the group.
        /// </summary>
        public static string ErrorToChangeTheGroup {
            get {
                return ResourceManager.GetString("ErrorToChangeTheGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error updating service.
        /// </summary>
        public static string ErrorUpdateService {
            get {
                return ResourceManager.GetString("ErrorUpdateService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error updating RFID card information.
        /// </summary>
        public static string ErrorUpdatingRfidCardInformation {
            get {
                return ResourceManager.GetString("ErrorUpdatingRfidCardInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error updating service.
        /// </summary>
        public static string ErrorUpdatingService {
            get {
                return ResourceManager.GetString("ErrorUpdatingService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error updating user.
        /// </summary>
        public static string ErrorUpdatingUser {
            get {
                return ResourceManager.GetString("ErrorUpdatingUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error while changing news.
        /// </summary>
        public static string ErrorWhileChangingNews {
            get {
                return ResourceManager.GetString("ErrorWhileChangingNews", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error while deleting news.
        /// </summary>
        public static string ErrorWhileDeletingNews {
            get {
                return ResourceManager.GetString("ErrorWhileDeletingNews", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Evacuation.
        /// </summary>
        public static string Evacuation {
            get {
                return ResourceManager.GetString("Evacuation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exclusive task device.
        /// </summary>
        public static string ExclusiveTaskDevice {
            get {
                return ResourceManager.GetString("ExclusiveTaskDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit.
        /// </summary>
        public static string Exit1 {
            get {
                return ResourceManager.GetString("Exit1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit date.
        /// </summary>
        public static string ExitDate {
            get {
                return ResourceManager.GetString("ExitDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit to external work.
        /// </summary>
        public static string ExitExteriorWork {
            get {
                return ResourceManager.GetString("ExitExteriorWork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit hour.
        /// </summary>
        public static string ExitHour {
            get {
                return ResourceManager.GetString("ExitHour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit to break.
        /// </summary>
        public static string ExitToPause {
            get {
                return ResourceManager.GetString("ExitToPause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit from work.
        /// </summary>
        public static string ExitWork {
            get {
                return ResourceManager.GetString("ExitWork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expiration date.
        /// </summary>
        public static string ExpirationDate {
            get {
                return ResourceManager.GetString("ExpirationDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export the report and show it in a new window.
        /// </summary>
        public static string ExportReportAndPresentItInANewWindow {
            get {
                return ResourceManager.GetString("ExportReportAndPresentItInANewWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export the report and save it to disk.
        /// </summary>
        public static string ExportReportAndWriteToDisk {
            get {
                return ResourceManager.GetString("ExportReportAndWriteToDisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Face.
        /// </summary>
        public static string Face {
            get {
                return ResourceManager.GetString("Face", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Faces successfully deleted.
        /// </summary>
        public static string FacesSuccessfullyDeleted {
            get {
                return ResourceManager.GetString("FacesSuccessfullyDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to update permissions.
        /// </summary>
        public static string FailedToUpdatePermissions {
            get {
                return ResourceManager.GetString("FailedToUpdatePermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fax.
        /// </summary>
        public static string Fax {
            get {
                return ResourceManager.GetString("Fax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Female.
        /// </summary>
        public static string Female {
            get {
                return ResourceManager.GetString("Female", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter.
        /// </summary>
        public static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fingerprint.
        /// </summary>
        public static string Fingerprint {
            get {
                return ResourceManager.GetString("Fingerprint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fingerprints successfully deleted.
        /// </summary>
        public static string FingerprintsSuccessfullyDeleted {
            get {
                return ResourceManager.GetString("FingerprintsSuccessfullyDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First page.
        /// </summary>
        public static string FirstPage {
            get {
                return ResourceManager.GetString("FirstPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tax number.
        /// </summary>
        public static string FiscalNumber {
            get {
                return ResourceManager.GetString("FiscalNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fixed.
        /// </summary>
        public static string Fixed {
            get {
                return ResourceManager.GetString("Fixed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Free.
        /// </summary>
        public static string Free {
            get {
                return ResourceManager.GetString("Free", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Friday.
        /// </summary>
        public static string Friday {
            get {
                return ResourceManager.GetString("Friday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gender.
        /// </summary>
        public static string Gender {
            get {
                return ResourceManager.GetString("Gender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate report.
        /// </summary>
        public static string GenerateReport {
            get {
                return ResourceManager.GetString("GenerateReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cards returned and visitors deleted from the terminals successfully.
        /// </summary>
        public static string GiveBackCardsAndDeleteVisitorsOfTerminalsCarriedWithSuccess {
            get {
                return ResourceManager.GetString("GiveBackCardsAndDeleteVisitorsOfTerminalsCarriedWithSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group.
        /// </summary>
        public static string Group {
            get {
                return ResourceManager.GetString("Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group columns.
        /// </summary>
        public static string GroupColumns {
            get {
                return ResourceManager.GetString("GroupColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Groups.
        /// </summary>
        public static string Groups {
            get {
                return ResourceManager.GetString("Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group successfully added.
        /// </summary>
        public static string GroupSuccessfullyAdded {
            get {
                return ResourceManager.GetString("GroupSuccessfullyAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guest access.
        /// </summary>
        public static string GuestAccess {
            get {
                return ResourceManager.GetString("GuestAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Employee accesses.
        /// </summary>
        public static string HitsEmployees {
            get {
                return ResourceManager.GetString("HitsEmployees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Holidays.
        /// </summary>
        public static string Holidays {
            get {
                return ResourceManager.GetString("Holidays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Holiday successfully added.
        /// </summary>
        public static string HolidaySuccessfullyAdded {
            get {
                return ResourceManager.GetString("HolidaySuccessfullyAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Holiday successfully deleted.
        /// </summary>
        public static string HolidaySuccessfullyDeleted {
            get {
                return ResourceManager.GetString("HolidaySuccessfullyDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hour.
        /// </summary>
        public static string Hour {
            get {
                return ResourceManager.GetString("Hour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identification no..
        /// </summary>
        public static string IdentificationNo {
            get {
                return ResourceManager.GetString("IdentificationNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identity card.
        /// </summary>
        public static string IdentityCard {
            get {
                return ResourceManager.GetString("IdentityCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identity card date.
        /// </summary>
        public static string IdentityTicketDate {
            get {
                return ResourceManager.GetString("IdentityTicketDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image.
        /// </summary>
        public static string Image {
            get {
                return ResourceManager.GetString("Image", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image files.
        /// </summary>
        public static string ImageFiles {
            get {
                return ResourceManager.GetString("ImageFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import.
        /// </summary>
        public static string Import {
            get {
                return ResourceManager.GetString("Import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import faces.
        /// </summary>
        public static string ImportFaces {
            get {
                return ResourceManager.GetString("ImportFaces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import fingerprints.
        /// </summary>
        public static string ImportFingerprints {
            get {
                return ResourceManager.GetString("ImportFingerprints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inactivate visitors.
        /// </summary>
        public static string InactivateVisitors {
            get {
                return ResourceManager.GetString("InactivateVisitors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Information saved in the database.
        /// </summary>
        public static string InformationSavedDatabase {
            get {
                return ResourceManager.GetString("InformationSavedDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initials.
        /// </summary>
        public static string Initials {
            get {
                return ResourceManager.GetString("Initials", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insurance company.
        /// </summary>
        public static string InsuranceCompany {
            get {
                return ResourceManager.GetString("InsuranceCompany", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insurance end date.
        /// </summary>
        public static string InsuranceEndDate {
            get {
                return ResourceManager.GetString("InsuranceEndDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insurance start date.
        /// </summary>
        public static string InsuranceStartDate {
            get {
                return ResourceManager.GetString("InsuranceStartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid email.
        /// </summary>
        public static string InvalidEmail {
            get {
                return ResourceManager.GetString("InvalidEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP address.
        /// </summary>
        public static string IpAdress {
            get {
                return ResourceManager.GetString("IpAdress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server IP.
        /// </summary>
        public static string IpServer {
            get {
                return ResourceManager.GetString("IpServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It has no permissions to access the application.
        /// </summary>
        public static string ItHasNoApplicationAccessPermissions {
            get {
                return ResourceManager.GetString("ItHasNoApplicationAccessPermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to add the warning because no service is associated with it.
        /// </summary>
        public static string ItIsNotPossibleToAddTheWarningBecauseNoServiceIsNotAssociatedWithTheCreatedWarning {
            get {
                return ResourceManager.GetString("ItIsNotPossibleToAddTheWarningBecauseNoServiceIsNotAssociatedWithTheCreatedWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It was not possible to open door {0}.
        /// </summary>
        public static string ItWasNotPossibleToOpenTheDoor0 {
            get {
                return ResourceManager.GetString("ItWasNotPossibleToOpenTheDoor0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last communication.
        /// </summary>
        public static string LastCommunication {
            get {
                return ResourceManager.GetString("LastCommunication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last page.
        /// </summary>
        public static string LastPage {
            get {
                return ResourceManager.GetString("LastPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load.
        /// </summary>
        public static string Load {
            get {
                return ResourceManager.GetString("Load", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading.
        /// </summary>
        public static string Loading {
            get {
                return ResourceManager.GetString("Loading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locality.
        /// </summary>
        public static string Locality {
            get {
                return ResourceManager.GetString("Locality", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location.
        /// </summary>
        public static string Localization {
            get {
                return ResourceManager.GetString("Localization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login.
        /// </summary>
        public static string Login {
            get {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logo.
        /// </summary>
        public static string Logo {
            get {
                return ResourceManager.GetString("Logo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Capacity control.
        /// </summary>
        public static string LotationControl {
            get {
                return ResourceManager.GetString("LotationControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Male.
        /// </summary>
        public static string Male {
            get {
                return ResourceManager.GetString("Male", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marital status.
        /// </summary>
        public static string MaritalStatus {
            get {
                return ResourceManager.GetString("MaritalStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum number of visitors.
        /// </summary>
        public static string MaxNumberVisitors {
            get {
                return ResourceManager.GetString("MaxNumberVisitors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum number of visitors.
        /// </summary>
        public static string MinNumberVisitors {
            get {
                return ResourceManager.GetString("MinNumberVisitors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile.
        /// </summary>
        public static string Mobile {
            get {
                return ResourceManager.GetString("Mobile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile phone.
        /// </summary>
        public static string MobilePhone {
            get {
                return ResourceManager.GetString("MobilePhone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Module not purchased.
        /// </summary>
        public static string ModuleNotPurchased {
            get {
                return ResourceManager.GetString("ModuleNotPurchased", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monday.
        /// </summary>
        public static string Monday {
            get {
                return ResourceManager.GetString("Monday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Month.
        /// </summary>
        public static string Month {
            get {
                return ResourceManager.GetString("Month", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to More.
        /// </summary>
        public static string More {
            get {
                return ResourceManager.GetString("More", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Movement classification defined in the device.
        /// </summary>
        public static string MovementClassificationDefinedInTheDevice {
            get {
                return ResourceManager.GetString("MovementClassificationDefinedInTheDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Movements.
        /// </summary>
        public static string Movements {
            get {
                return ResourceManager.GetString("Movements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Movement type.
        /// </summary>
        public static string MovementType {
            get {
                return ResourceManager.GetString("MovementType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must choose a device.
        /// </summary>
        public static string MustChooseDevice {
            get {
                return ResourceManager.GetString("MustChooseDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must choose a type.
        /// </summary>
        public static string MustChooseType {
            get {
                return ResourceManager.GetString("MustChooseType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must select the type of service.
        /// </summary>
        public static string MustSelectTypeService {
            get {
                return ResourceManager.GetString("MustSelectTypeService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terminal name.
        /// </summary>
        public static string NameTerminal {
            get {
                return ResourceManager.GetString("NameTerminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nationality.
        /// </summary>
        public static string Nationality {
            get {
                return ResourceManager.GetString("Nationality", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Requires two-factor authentication.
        /// </summary>
        public static string NeedTwoFactorAuth {
            get {
                return ResourceManager.GetString("NeedTwoFactorAuth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New.
        /// </summary>
        public static string New {
            get {
                return ResourceManager.GetString("New", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New password.
        /// </summary>
        public static string NewPassword {
            get {
                return ResourceManager.GetString("NewPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to News.
        /// </summary>
        public static string News {
            get {
                return ResourceManager.GetString("News", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to News added successfully.
        /// </summary>
        public static string NewsAddedSuccessfully {
            get {
                return ResourceManager.GetString("NewsAddedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to News body.
        /// </summary>
        public static string NewsBody {
            get {
                return ResourceManager.GetString("NewsBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to News changed successfully.
        /// </summary>
        public static string NewsChangedSuccessfully {
            get {
                return ResourceManager.GetString("NewsChangedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to News successfully deleted.
        /// </summary>
        public static string NewsSuccessfullyDeleted {
            get {
                return ResourceManager.GetString("NewsSuccessfullyDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Next.
        /// </summary>
        public static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Next page.
        /// </summary>
        public static string NextPage {
            get {
                return ResourceManager.GetString("NextPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bank account number.
        /// </summary>
        public static string NIB {
            get {
                return ResourceManager.GetString("NIB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No data.
        /// </summary>
        public static string NoData {
            get {
                return ResourceManager.GetString("NoData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No data to display.
        /// </summary>
        public static string NoDataForPages {
            get {
                return ResourceManager.GetString("NoDataForPages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal temperature.
        /// </summary>
        public static string NormalTemperature {
            get {
                return ResourceManager.GetString("NormalTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Social security no..
        /// </summary>
        public static string NoSocialSecurity {
            get {
                return ResourceManager.GetString("NoSocialSecurity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It has not been deleted.
        /// </summary>
        public static string NotBeenDeleted {
            get {
                return ResourceManager.GetString("NotBeenDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notes.
        /// </summary>
        public static string Notes {
            get {
                return ResourceManager.GetString("Notes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The notice will come into force on the day.
        /// </summary>
        public static string NoticeWillComeIntoForceOnTheDay {
            get {
                return ResourceManager.GetString("NoticeWillComeIntoForceOnTheDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not classified.
        /// </summary>
        public static string NotRated {
            get {
                return ResourceManager.GetString("NotRated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no users to import, please view them first.
        /// </summary>
        public static string NoUsersToImportPlease {
            get {
                return ResourceManager.GetString("NoUsersToImportPlease", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number.
        /// </summary>
        public static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Employee number.
        /// </summary>
        public static string NumberEmployee {
            get {
                return ResourceManager.GetString("NumberEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of entries and exits.
        /// </summary>
        public static string NumberEntriesExits {
            get {
                return ResourceManager.GetString("NumberEntriesExits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Professional situation number.
        /// </summary>
        public static string NumberProfessionalSituation {
            get {
                return ResourceManager.GetString("NumberProfessionalSituation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to of.
        /// </summary>
        public static string Of {
            get {
                return ResourceManager.GetString("Of", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Old password.
        /// </summary>
        public static string OldPassword {
            get {
                return ResourceManager.GetString("OldPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On first use you have to change the default password, enter the requested data.
        /// </summary>
        public static string OnFirstUseYouHaveToChangeTheDefaultPasswordEnterTheRequestedData {
            get {
                return ResourceManager.GetString("OnFirstUseYouHaveToChangeTheDefaultPasswordEnterTheRequestedData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit overtime.
        /// </summary>
        public static string OutExtraHours {
            get {
                return ResourceManager.GetString("OutExtraHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Page.
        /// </summary>
        public static string Page {
            get {
                return ResourceManager.GetString("Page", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Page {0} of {1} ({2} employees).
        /// </summary>
        public static string Page02Employees {
            get {
                return ResourceManager.GetString("Page02Employees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pages: {0} - {1} ({2} employees).
        /// </summary>
        public static string Pages02Employees {
            get {
                return ResourceManager.GetString("Pages02Employees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Palm.
        /// </summary>
        public static string Palm {
            get {
                return ResourceManager.GetString("Palm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameters.
        /// </summary>
        public static string Parameters {
            get {
                return ResourceManager.GetString("Parameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Passport.
        /// </summary>
        public static string Passport {
            get {
                return ResourceManager.GetString("Passport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password.
        /// </summary>
        public static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password changed successfully.
        /// </summary>
        public static string PasswordChangedSuccessfully {
            get {
                return ResourceManager.GetString("PasswordChangedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication password.
        /// </summary>
        public static string PasswordCommunication {
            get {
                return ResourceManager.GetString("PasswordCommunication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Permissions.
        /// </summary>
        public static string Permissions {
            get {
                return ResourceManager.GetString("Permissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Permissions added successfully.
        /// </summary>
        public static string PermissionsAddedWithSuccess {
            get {
                return ResourceManager.GetString("PermissionsAddedWithSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Permission successfully updated.
        /// </summary>
        public static string PermissionSuccessfullyUpdated {
            get {
                return ResourceManager.GetString("PermissionSuccessfullyUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Personal home phone.
        /// </summary>
        public static string PersonalHousePhone {
            get {
                return ResourceManager.GetString("PersonalHousePhone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Personal information.
        /// </summary>
        public static string PersonalInformation {
            get {
                return ResourceManager.GetString("PersonalInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phone.
        /// </summary>
        public static string Phone {
            get {
                return ResourceManager.GetString("Phone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Photo.
        /// </summary>
        public static string Photo {
            get {
                return ResourceManager.GetString("Photo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PIN.
        /// </summary>
        public static string Pin {
            get {
                return ResourceManager.GetString("Pin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Place of issue.
        /// </summary>
        public static string PlaceOfEmission {
            get {
                return ResourceManager.GetString("PlaceOfEmission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter a title for the notice.
        /// </summary>
        public static string PleaseEnterATitleInTheNotice {
            get {
                return ResourceManager.GetString("PleaseEnterATitleInTheNotice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please fill in the assignment name field.
        /// </summary>
        public static string PleaseFillOutTheFieldOfAssignmentName {
            get {
                return ResourceManager.GetString("PleaseFillOutTheFieldOfAssignmentName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please fill in the assignment type field.
        /// </summary>
        public static string PleaseFillOutTheFieldOfAssignmentType {
            get {
                return ResourceManager.GetString("PleaseFillOutTheFieldOfAssignmentType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please fill in the name field.
        /// </summary>
        public static string PleaseFillOutTheFieldOfName {
            get {
                return ResourceManager.GetString("PleaseFillOutTheFieldOfName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please write a body for the message.
        /// </summary>
        public static string PleasePutABodyInTheMessage {
            get {
                return ResourceManager.GetString("PleasePutABodyInTheMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select at least one user.
        /// </summary>
        public static string PleaseSelectAtLeastOneUser {
            get {
                return ResourceManager.GetString("PleaseSelectAtLeastOneUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Policy no..
        /// </summary>
        public static string PolicyNo {
            get {
                return ResourceManager.GetString("PolicyNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Port.
        /// </summary>
        public static string Port {
            get {
                return ResourceManager.GetString("Port", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server port.
        /// </summary>
        public static string PortServer {
            get {
                return ResourceManager.GetString("PortServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Postal code.
        /// </summary>
        public static string PostalCode {
            get {
                return ResourceManager.GetString("PostalCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Previous.
        /// </summary>
        public static string Previous {
            get {
                return ResourceManager.GetString("Previous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Previous page.
        /// </summary>
        public static string PreviousPage {
            get {
                return ResourceManager.GetString("PreviousPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print current page.
        /// </summary>
        public static string PrintCurrentPage {
            get {
                return ResourceManager.GetString("PrintCurrentPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print report.
        /// </summary>
        public static string PrintReport {
            get {
                return ResourceManager.GetString("PrintReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Privilege.
        /// </summary>
        public static string Privilege {
            get {
                return ResourceManager.GetString("Privilege", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Process finished.
        /// </summary>
        public static string ProcessFinished {
            get {
                return ResourceManager.GetString("ProcessFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import process completed.
        /// </summary>
        public static string ProcessImportCompleted {
            get {
                return ResourceManager.GetString("ProcessImportCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Professional situation.
        /// </summary>
        public static string ProfessionalSituation {
            get {
                return ResourceManager.GetString("ProfessionalSituation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Profile.
        /// </summary>
        public static string Profile {
            get {
                return ResourceManager.GetString("Profile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Profiles.
        /// </summary>
        public static string Profiles {
            get {
                return ResourceManager.GetString("Profiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Public service join date.
        /// </summary>
        public static string publicFunctionJoinDate {
            get {
                return ResourceManager.GetString("publicFunctionJoinDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pull to refresh.
        /// </summary>
        public static string PullToRefresh {
            get {
                return ResourceManager.GetString("PullToRefresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Query.
        /// </summary>
        public static string Query {
            get {
                return ResourceManager.GetString("Query", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quick announcements.
        /// </summary>
        public static string QuickAnnouncements {
            get {
                return ResourceManager.GetString("QuickAnnouncements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference.
        /// </summary>
        public static string Reference {
            get {
                return ResourceManager.GetString("Reference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regular pass.
        /// </summary>
        public static string RegularPass {
            get {
                return ResourceManager.GetString("RegularPass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Release to refresh.
        /// </summary>
        public static string ReleaseToRefresh {
            get {
                return ResourceManager.GetString("ReleaseToRefresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove from terminals.
        /// </summary>
        public static string RemoveFromTerminals {
            get {
                return ResourceManager.GetString("RemoveFromTerminals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Repeat.
        /// </summary>
        public static string Repeat {
            get {
                return ResourceManager.GetString("Repeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Repeat duration.
        /// </summary>
        public static string RepeatDuration {
            get {
                return ResourceManager.GetString("RepeatDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Repeat time.
        /// </summary>
        public static string RepeatTime {
            get {
                return ResourceManager.GetString("RepeatTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Repeat every.
        /// </summary>
        public static string RepeatX {
            get {
                return ResourceManager.GetString("RepeatX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Employee summary report.
        /// </summary>
        public static string ReportSummaryEmployees {
            get {
                return ResourceManager.GetString("ReportSummaryEmployees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Required fields.
        /// </summary>
        public static string RequiredFields {
            get {
                return ResourceManager.GetString("RequiredFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Requisition date.
        /// </summary>
        public static string RequisitionDate {
            get {
                return ResourceManager.GetString("RequisitionDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resolution.
        /// </summary>
        public static string Resolution {
            get {
                return ResourceManager.GetString("Resolution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restart.
        /// </summary>
        public static string Restart {
            get {
                return ResourceManager.GetString("Restart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Return.
        /// </summary>
        public static string Return {
            get {
                return ResourceManager.GetString("Return", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Return card.
        /// </summary>
        public static string ReturnCard {
            get {
                return ResourceManager.GetString("ReturnCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Return completed successfully.
        /// </summary>
        public static string ReturnCompletedSuccessfully {
            get {
                return ResourceManager.GetString("ReturnCompletedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visitor card returned.
        /// </summary>
        public static string ReturnedCardVisitor {
            get {
                return ResourceManager.GetString("ReturnedCardVisitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saturday.
        /// </summary>
        public static string Saturday {
            get {
                return ResourceManager.GetString("Saturday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schedule changed successfully.
        /// </summary>
        public static string ScheduleChangedWithSuccess {
            get {
                return ResourceManager.GetString("ScheduleChangedWithSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schedule inserted successfully.
        /// </summary>
        public static string ScheduleInsertedWithSuccessfully {
            get {
                return ResourceManager.GetString("ScheduleInsertedWithSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schedules.
        /// </summary>
        public static string Schedules {
            get {
                return ResourceManager.GetString("Schedules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search and edit terminals.
        /// </summary>
        public static string SearchAndEditTerminals {
            get {
                return ResourceManager.GetString("SearchAndEditTerminals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to See your data only.
        /// </summary>
        public static string SeeYourDataOnly {
            get {
                return ResourceManager.GetString("SeeYourDataOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select.
        /// </summary>
        public static string Select {
            get {
                return ResourceManager.GetString("Select", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select employee photo.
        /// </summary>
        public static string SelectEmployeePhoto {
            get {
                return ResourceManager.GetString("SelectEmployeePhoto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send emails in HTML.
        /// </summary>
        public static string SendEmailsHtml {
            get {
                return ResourceManager.GetString("SendEmailsHtml", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Emails are sent in HTML format.
        /// </summary>
        public static string SendEmailsHtmlInfo {
            get {
                return ResourceManager.GetString("SendEmailsHtmlInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial number.
        /// </summary>
        public static string SerialNumber {
            get {
                return ResourceManager.GetString("SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server.
        /// </summary>
        public static string Server {
            get {
                return ResourceManager.GetString("Server", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server mode.
        /// </summary>
        public static string ServerMode {
            get {
                return ResourceManager.GetString("ServerMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Servers.
        /// </summary>
        public static string Servers {
            get {
                return ResourceManager.GetString("Servers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service.
        /// </summary>
        public static string Service {
            get {
                return ResourceManager.GetString("Service", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service added successfully.
        /// </summary>
        public static string ServiceAddedSuccessfully {
            get {
                return ResourceManager.GetString("ServiceAddedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service updated successfully.
        /// </summary>
        public static string ServiceUpdatedSuccessfully {
            get {
                return ResourceManager.GetString("ServiceUpdatedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Years of service.
        /// </summary>
        public static string ServiceYears {
            get {
                return ResourceManager.GetString("ServiceYears", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Session expired.
        /// </summary>
        public static string SessionExpired {
            get {
                return ResourceManager.GetString("SessionExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show search window.
        /// </summary>
        public static string ShowSearchWindow {
            get {
                return ResourceManager.GetString("ShowSearchWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMTP email.
        /// </summary>
        public static string SmtpEmail {
            get {
                return ResourceManager.GetString("SmtpEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMTP login.
        /// </summary>
        public static string SmtpLogin {
            get {
                return ResourceManager.GetString("SmtpLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMTP name.
        /// </summary>
        public static string SmtpName {
            get {
                return ResourceManager.GetString("SmtpName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMTP password.
        /// </summary>
        public static string SmtpPassword {
            get {
                return ResourceManager.GetString("SmtpPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMTP port.
        /// </summary>
        public static string SmtpPort {
            get {
                return ResourceManager.GetString("SmtpPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMTP server.
        /// </summary>
        public static string SmtpServer {
            get {
                return ResourceManager.GetString("SmtpServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMTP SSL.
        /// </summary>
        public static string SmtpSsl {
            get {
                return ResourceManager.GetString("SmtpSsl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMTP timeout.
        /// </summary>
        public static string SmtpTimeout {
            get {
                return ResourceManager.GetString("SmtpTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMTP use credentials.
        /// </summary>
        public static string SmtpUseCredentials {
            get {
                return ResourceManager.GetString("SmtpUseCredentials", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The SMTP server requires the login and password.
        /// </summary>
        public static string SmtpUseCredentialsInfo {
            get {
                return ResourceManager.GetString("SmtpUseCredentialsInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Social security.
        /// </summary>
        public static string SocialSecurity {
            get {
                return ResourceManager.GetString("SocialSecurity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start date.
        /// </summary>
        public static string StartDate {
            get {
                return ResourceManager.GetString("StartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The start date cannot be earlier than the current date.
        /// </summary>
        public static string StartingDateCannotBePriorThanCurrentDate {
            get {
                return ResourceManager.GetString("StartingDateCannotBePriorThanCurrentDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The start of working time must be earlier than the end time.
        /// </summary>
        public static string StartOfWorkingTimeMustBePriorToEndTime {
            get {
                return ResourceManager.GetString("StartOfWorkingTimeMustBePriorToEndTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully added.
        /// </summary>
        public static string SuccessfullyAdded {
            get {
                return ResourceManager.GetString("SuccessfullyAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Employee successfully added.
        /// </summary>
        public static string SuccessfullyAddedEmployee {
            get {
                return ResourceManager.GetString("SuccessfullyAddedEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service successfully deleted.
        /// </summary>
        public static string SuccessfullyDeleteService {
            get {
                return ResourceManager.GetString("SuccessfullyDeleteService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Department successfully modified.
        /// </summary>
        public static string SuccessfullyModifiedDepartment {
            get {
                return ResourceManager.GetString("SuccessfullyModifiedDepartment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device successfully modified.
        /// </summary>
        public static string SuccessfullyModifiedDevice {
            get {
                return ResourceManager.GetString("SuccessfullyModifiedDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Holiday successfully modified.
        /// </summary>
        public static string SuccessfullyModifiedHoliday {
            get {
                return ResourceManager.GetString("SuccessfullyModifiedHoliday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Employee successfully updated.
        /// </summary>
        public static string SuccessfullyUpdatedEmployee {
            get {
                return ResourceManager.GetString("SuccessfullyUpdatedEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sunday.
        /// </summary>
        public static string Sunday {
            get {
                return ResourceManager.GetString("Sunday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete all faces?.
        /// </summary>
        public static string SureDeleteAllFaces {
            get {
                return ResourceManager.GetString("SureDeleteAllFaces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete all fingerprints?.
        /// </summary>
        public static string SureDeleteAllFingerPrints {
            get {
                return ResourceManager.GetString("SureDeleteAllFingerPrints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System.
        /// </summary>
        public static string System {
            get {
                return ResourceManager.GetString("System", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start of task.
        /// </summary>
        public static string TaskStart {
            get {
                return ResourceManager.GetString("TaskStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Team classes.
        /// </summary>
        public static string TeamClasses {
            get {
                return ResourceManager.GetString("TeamClasses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature dashboard.
        /// </summary>
        public static string TemperatureDashboard {
            get {
                return ResourceManager.GetString("TemperatureDashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature report.
        /// </summary>
        public static string TemperatureReport {
            get {
                return ResourceManager.GetString("TemperatureReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test sending emails.
        /// </summary>
        public static string TestSendEmails {
            get {
                return ResourceManager.GetString("TestSendEmails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text.
        /// </summary>
        public static string Text {
            get {
                return ResourceManager.GetString("Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The chosen initials already exist.
        /// </summary>
        public static string TheChosenInitialsAlreadyExist {
            get {
                return ResourceManager.GetString("TheChosenInitialsAlreadyExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The daily plan that you wanted to delete is being used and therefore can&apos;t be deleted.
        /// </summary>
        public static string TheDailyPlanThatYouWantedToDeleteIsBeingUseAndThereforeCantBeDeleted {
            get {
                return ResourceManager.GetString("TheDailyPlanThatYouWantedToDeleteIsBeingUseAndThereforeCantBeDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The employee number already exists.
        /// </summary>
        public static string TheEmployeeNumberAlreadyExists {
            get {
                return ResourceManager.GetString("TheEmployeeNumberAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The identification number already exists.
        /// </summary>
        public static string TheIdentificationNumberAlreadyExists {
            get {
                return ResourceManager.GetString("TheIdentificationNumberAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The name for this city already exists.
        /// </summary>
        public static string TheNameForThisCityAlreadyExists {
            get {
                return ResourceManager.GetString("TheNameForThisCityAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The name for this country already exists.
        /// </summary>
        public static string TheNameForThisCountryAlreadyExists {
            get {
                return ResourceManager.GetString("TheNameForThisCountryAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The name for this service already exists.
        /// </summary>
        public static string TheNameForThisServiceAlreadyExists {
            get {
                return ResourceManager.GetString("TheNameForThisServiceAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The name is not filled in.
        /// </summary>
        public static string TheNameIsNotFilled {
            get {
                return ResourceManager.GetString("TheNameIsNotFilled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The number is already assigned, please enter a different one.
        /// </summary>
        public static string TheNumberIsAlreadyAssignedPleaseEnterADifferentOne {
            get {
                return ResourceManager.GetString("TheNumberIsAlreadyAssignedPleaseEnterADifferentOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The old password entered is wrong.
        /// </summary>
        public static string TheOldPasswordEnteredIsWrong {
            get {
                return ResourceManager.GetString("TheOldPasswordEnteredIsWrong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The password does not meet the minimum security requirements.
        /// </summary>
        public static string ThePasswordDoesNotMeetTheMinimumSecurityRequirements {
            get {
                return ResourceManager.GetString("ThePasswordDoesNotMeetTheMinimumSecurityRequirements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The passwords do not match.
        /// </summary>
        public static string ThePasswordsDoNotMatch {
            get {
                return ResourceManager.GetString("ThePasswordsDoNotMatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The pause.
        /// </summary>
        public static string ThePause {
            get {
                return ResourceManager.GetString("ThePause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The pause that you want to change is superimposed on an existing pause.
        /// </summary>
        public static string ThePauseThatYouWantToChangeIsSuperimposedOnAnExistingPause {
            get {
                return ResourceManager.GetString("ThePauseThatYouWantToChangeIsSuperimposedOnAnExistingPause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The pause you want to add is superimposed on an existing.
        /// </summary>
        public static string ThePauseYouWantToAddIsSuperimposedOnAnExisting {
            get {
                return ResourceManager.GetString("ThePauseYouWantToAddIsSuperimposedOnAnExisting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The permission you want to remove is in use.
        /// </summary>
        public static string ThePermissionYouWantToRemoveIsInUse {
            get {
                return ResourceManager.GetString("ThePermissionYouWantToRemoveIsInUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The port has to be a number.
        /// </summary>
        public static string ThePortHasToBeANumber {
            get {
                return ResourceManager.GetString("ThePortHasToBeANumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The range start time can not be equal to the end time.
        /// </summary>
        public static string TheRangeStartTimeCanNotBeEqualToTheEndTime {
            get {
                return ResourceManager.GetString("TheRangeStartTimeCanNotBeEqualToTheEndTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The range you entered is not correct.
        /// </summary>
        public static string TheRangeYouEnteredIsNotCorrect {
            get {
                return ResourceManager.GetString("TheRangeYouEnteredIsNotCorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The range you entered is not valid.
        /// </summary>
        public static string TheRangeYouEnteredIsNotValid {
            get {
                return ResourceManager.GetString("TheRangeYouEnteredIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There absences will be updated in phc, do you want to continue?.
        /// </summary>
        public static string ThereAbsencesWillBeUpdatedInPhcDoYouWantContinue {
            get {
                return ResourceManager.GetString("ThereAbsencesWillBeUpdatedInPhcDoYouWantContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are.
        /// </summary>
        public static string ThereAre {
            get {
                return ResourceManager.GetString("ThereAre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are absences types in phc that will be changed, you want to continue?.
        /// </summary>
        public static string ThereAreAbsencesTypesInPhcThatWillBeChangedYouWantToContinue {
            get {
                return ResourceManager.GetString("ThereAreAbsencesTypesInPhcThatWillBeChangedYouWantToContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are already a monthly basis selected for this profile.
        /// </summary>
        public static string ThereAreAlreadyAMonthlyBasisSelectedForThisProfile {
            get {
                return ResourceManager.GetString("ThereAreAlreadyAMonthlyBasisSelectedForThisProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are already employees in the time track with the same number of those who were selected n if you continue, the data in time track will be replaced do you want to proceed?.
        /// </summary>
        public static string ThereAreAlreadyEmployeesInTheTimeTrackWithTheSameNumberOfThoseWhoWereSelectedNifYouContinueTheDataInTimeTrackWillBeReplacedDoYouWantToProceed {
            get {
                return ResourceManager.GetString("ThereAreAlreadyEmployeesInTheTimeTrackWithTheSameNumberOfThoseWhoWereSelectedNifYouContinueTheDataInTimeTrackWillBeReplacedDoYouWantToProceed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There Are already employees with the same number, if you keep, the data will be replaced, do you want continue?.
        /// </summary>
        public static string ThereAreAlreadyEmployeesWithTheSameNumberIfYouKeepTheDataWillBeReplacedDoYouWantContinue {
            get {
                return ResourceManager.GetString("ThereAreAlreadyEmployeesWithTheSameNumberIfYouKeepTheDataWillBeReplacedDoYouWantContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are already holidays in this time period for the employee number.
        /// </summary>
        public static string ThereAreAlreadyHolidaysInThisTimePeriodForTheEmployeeNumber {
            get {
                return ResourceManager.GetString("ThereAreAlreadyHolidaysInThisTimePeriodForTheEmployeeNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are already plans/diaries added with the same name, will continue to lose history, want to continue?.
        /// </summary>
        public static string ThereAreAlreadyPlansDiariesAddedWithTheSameNameWillContinueToLoseHistoryWantToContinue {
            get {
                return ResourceManager.GetString("ThereAreAlreadyPlansDiariesAddedWithTheSameNameWillContinueToLoseHistoryWantToContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are already users added with the next numbers.
        /// </summary>
        public static string ThereAreAlreadyUsersAddedWithTheNextNumbers {
            get {
                return ResourceManager.GetString("ThereAreAlreadyUsersAddedWithTheNextNumbers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are already users added with the same number, they continue to be replaced, do you wan continue?.
        /// </summary>
        public static string ThereAreAlreadyUsersAddedWithTheSameNumberTheyContinueToBeReplacedDoYouWanContinue {
            get {
                return ResourceManager.GetString("ThereAreAlreadyUsersAddedWithTheSameNumberTheyContinueToBeReplacedDoYouWanContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are already year work plans.
        /// </summary>
        public static string ThereAreAlreadyYearWorkPlans {
            get {
                return ResourceManager.GetString("ThereAreAlreadyYearWorkPlans", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are associated with this user group who are inactive.
        /// </summary>
        public static string ThereAreAssociatedWithThisUserGroupWhoAreInactive {
            get {
                return ResourceManager.GetString("ThereAreAssociatedWithThisUserGroupWhoAreInactive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are employees already added with the same number, they continue to be replaced, you want to continue?.
        /// </summary>
        public static string ThereAreEmployeesAlreadyAddedWithTheSameNumberTheyContinueToBeReplacedYouWantToContinue {
            get {
                return ResourceManager.GetString("ThereAreEmployeesAlreadyAddedWithTheSameNumberTheyContinueToBeReplacedYouWantToContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are employees associated with this service you are sure that you want to delete it.
        /// </summary>
        public static string ThereAreEmployeesAssociatedWithThisServiceYouAreSureThatYouWantToDeleteIt {
            get {
                return ResourceManager.GetString("ThereAreEmployeesAssociatedWithThisServiceYouAreSureThatYouWantToDeleteIt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are employees with incomplete movs, want continue?.
        /// </summary>
        public static string ThereAreEmployeesWithIncompleteMovsWantContinue {
            get {
                return ResourceManager.GetString("ThereAreEmployeesWithIncompleteMovsWantContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are employees with vacation for approving.
        /// </summary>
        public static string ThereAreEmployeesWithVacationForApproving {
            get {
                return ResourceManager.GetString("ThereAreEmployeesWithVacationForApproving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are faults in this time period for the employee number.
        /// </summary>
        public static string ThereAreFaultsInThisTimePeriodForTheEmployeeNumber {
            get {
                return ResourceManager.GetString("ThereAreFaultsInThisTimePeriodForTheEmployeeNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no alerts.
        /// </summary>
        public static string ThereAreNoAlerts {
            get {
                return ResourceManager.GetString("ThereAreNoAlerts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no cards to associate.
        /// </summary>
        public static string ThereAreNoCardsToAssociate {
            get {
                return ResourceManager.GetString("ThereAreNoCardsToAssociate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no cards to disassociate.
        /// </summary>
        public static string ThereAreNoCardsToDisassociate {
            get {
                return ResourceManager.GetString("ThereAreNoCardsToDisassociate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no database connection.
        /// </summary>
        public static string ThereAreNoDatabaseConnection {
            get {
                return ResourceManager.GetString("ThereAreNoDatabaseConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no data to synchronize.
        /// </summary>
        public static string ThereAreNoDataToSynchronize {
            get {
                return ResourceManager.GetString("ThereAreNoDataToSynchronize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no departments to synchronize, n use the refresh button.
        /// </summary>
        public static string ThereAreNoDepartmentsToSynchronizeNuseTheRefreshButton {
            get {
                return ResourceManager.GetString("ThereAreNoDepartmentsToSynchronizeNuseTheRefreshButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no devices connected to the application.
        /// </summary>
        public static string ThereAreNoDevicesConnectedToTheApplication {
            get {
                return ResourceManager.GetString("ThereAreNoDevicesConnectedToTheApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no employee scales to synchronize, use the refresh button.
        /// </summary>
        public static string ThereAreNoEmployeeScalesToSynchronizeUseTheRefreshButton {
            get {
                return ResourceManager.GetString("ThereAreNoEmployeeScalesToSynchronizeUseTheRefreshButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no employees to delete.
        /// </summary>
        public static string ThereAreNoEmployeesToDelete {
            get {
                return ResourceManager.GetString("ThereAreNoEmployeesToDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no exchanges.
        /// </summary>
        public static string ThereAreNoExchangese {
            get {
                return ResourceManager.GetString("ThereAreNoExchangese", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no machines.
        /// </summary>
        public static string ThereAreNoMachines {
            get {
                return ResourceManager.GetString("ThereAreNoMachines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no plans to import diaries please view the first.
        /// </summary>
        public static string ThereAreNoPlansToImportDiariesPleaseViewTheFirst {
            get {
                return ResourceManager.GetString("ThereAreNoPlansToImportDiariesPleaseViewTheFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no plans to import work please view the first.
        /// </summary>
        public static string ThereAreNoPlansToImportWorkPleaseViewTheFirst {
            get {
                return ResourceManager.GetString("ThereAreNoPlansToImportWorkPleaseViewTheFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no sync departments use the update button.
        /// </summary>
        public static string ThereAreNoSyncDepartmentsUseTheUpdateButton {
            get {
                return ResourceManager.GetString("ThereAreNoSyncDepartmentsUseTheUpdateButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no sync schedules use the update button.
        /// </summary>
        public static string ThereAreNoSyncSchedulesUseTheUpdateButton {
            get {
                return ResourceManager.GetString("ThereAreNoSyncSchedulesUseTheUpdateButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are not added to the employee application add them or elemine them from the list.
        /// </summary>
        public static string ThereAreNotAddedToTheEmployeeApplicationAddThemOrElemineThemFromTheList {
            get {
                return ResourceManager.GetString("ThereAreNotAddedToTheEmployeeApplicationAddThemOrElemineThemFromTheList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no tasks.
        /// </summary>
        public static string ThereAreNoTasks {
            get {
                return ResourceManager.GetString("ThereAreNoTasks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no users to synchronize, n use the refresh button.
        /// </summary>
        public static string ThereAreNoUsersToSynchronizeNuseTheRefreshButton {
            get {
                return ResourceManager.GetString("ThereAreNoUsersToSynchronizeNuseTheRefreshButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no vacations to synchronize, use the refresh button.
        /// </summary>
        public static string ThereAreNoVacationsToSynchronizeUseTheRefreshButton {
            get {
                return ResourceManager.GetString("ThereAreNoVacationsToSynchronizeUseTheRefreshButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no warnings.
        /// </summary>
        public static string ThereAreNoWarnings {
            get {
                return ResourceManager.GetString("ThereAreNoWarnings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no work codes to delete.
        /// </summary>
        public static string ThereAreNoWorkCodesToDelete {
            get {
                return ResourceManager.GetString("ThereAreNoWorkCodesToDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There aren&apos;t data to generate the report.
        /// </summary>
        public static string ThereArentDataToGenerateTheReport {
            get {
                return ResourceManager.GetString("ThereArentDataToGenerateTheReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There aren&apos;t employees to synchronize, use the refresh button.
        /// </summary>
        public static string ThereArentEmployeesToSynchronizeUseTheRefreshButton {
            get {
                return ResourceManager.GetString("ThereArentEmployeesToSynchronizeUseTheRefreshButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There aren&apos;t schedules to add, use refresh button.
        /// </summary>
        public static string ThereArentSchedulesToAddUseRefreshButton {
            get {
                return ResourceManager.GetString("ThereArentSchedulesToAddUseRefreshButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There aren&apos;t users in the selected terminal.
        /// </summary>
        public static string ThereArentUsersInTheSelectedTerminal {
            get {
                return ResourceManager.GetString("ThereArentUsersInTheSelectedTerminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There aren&apos;t users to eliminate.
        /// </summary>
        public static string ThereArentUsersToEliminate {
            get {
                return ResourceManager.GetString("ThereArentUsersToEliminate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There aren&apos;t users to import, please view the first.
        /// </summary>
        public static string ThereArentUsersToImportPleaseViewTheFirst {
            get {
                return ResourceManager.GetString("ThereArentUsersToImportPleaseViewTheFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There aren&apos;t users to synchronize, use the refresh button.
        /// </summary>
        public static string ThereArentUsersToSynchronizeUseTheRefreshButton {
            get {
                return ResourceManager.GetString("ThereArentUsersToSynchronizeUseTheRefreshButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are officials in time track with the same number, if the data continue to time track seram will replaced, do you want to continue?.
        /// </summary>
        public static string ThereAreOfficialsInTimeTrackWithTheSameNumberIfTheDataContinueToTimeTrackSeramReplacedWantToContinue {
            get {
                return ResourceManager.GetString("ThereAreOfficialsInTimeTrackWithTheSameNumberIfTheDataContinueToTimeTrackSeramReplacedWantToContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are overtime in PHC will be updated, want to continue?.
        /// </summary>
        public static string ThereAreOvertimeInPhcWillBeUpdatedWantToContinue {
            get {
                return ResourceManager.GetString("ThereAreOvertimeInPhcWillBeUpdatedWantToContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are overtime types in PHC that will be changed, you want to continue?.
        /// </summary>
        public static string ThereAreOvertimeTypesInPhcThatWillBeChangedYouWantToContinue {
            get {
                return ResourceManager.GetString("ThereAreOvertimeTypesInPhcThatWillBeChangedYouWantToContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are problems connecting to access monitor.
        /// </summary>
        public static string ThereAreProblemsConnectingToAccessMonitor {
            get {
                return ResourceManager.GetString("ThereAreProblemsConnectingToAccessMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are problems connecting to database please try again.
        /// </summary>
        public static string ThereAreProblemsConnectingToDatabasePleaseTryAgain {
            get {
                return ResourceManager.GetString("ThereAreProblemsConnectingToDatabasePleaseTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are problems connecting to the database, please try again later.
        /// </summary>
        public static string ThereAreProblemsConnectingToTheDatabasePleaseTryAgainLater {
            get {
                return ResourceManager.GetString("ThereAreProblemsConnectingToTheDatabasePleaseTryAgainLater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are records that have not been approved because they require another approval.
        /// </summary>
        public static string ThereAreRecordsThatHaveNotBeenApprovedBecauseTheyRequireAnotherApproval {
            get {
                return ResourceManager.GetString("ThereAreRecordsThatHaveNotBeenApprovedBecauseTheyRequireAnotherApproval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are selected users that don&apos;t exist in Access Track, do you want to added?.
        /// </summary>
        public static string ThereAreSelectedUsersThatDontExistInAccessTrackDoYouWantToAdded {
            get {
                return ResourceManager.GetString("ThereAreSelectedUsersThatDontExistInAccessTrackDoYouWantToAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are some problems regarding the database connection.
        /// </summary>
        public static string ThereAreSomeProblemsRegardingTheDatabaseConnection {
            get {
                return ResourceManager.GetString("ThereAreSomeProblemsRegardingTheDatabaseConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are tenants subscribed to this edition.
        /// </summary>
        public static string ThereAreTenantsSubscribedToThisEdition {
            get {
                return ResourceManager.GetString("ThereAreTenantsSubscribedToThisEdition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are times this month.
        /// </summary>
        public static string ThereAreTimesThisMonth {
            get {
                return ResourceManager.GetString("ThereAreTimesThisMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are vacation days that were not saved because they have not associated schedule.
        /// </summary>
        public static string ThereAreVacationDaysThatWereNotSavedBecauseTheyHaveNotAssociatedSchedule {
            get {
                return ResourceManager.GetString("ThereAreVacationDaysThatWereNotSavedBecauseTheyHaveNotAssociatedSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The reason of the absence can&apos;t be deleted because it is being used.
        /// </summary>
        public static string TheReasonOfTheAbsenceCannotBeDeletedBecauseItIsBeingUsed {
            get {
                return ResourceManager.GetString("TheReasonOfTheAbsenceCannotBeDeletedBecauseItIsBeingUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is already a code like the one you want to add, please change it.
        /// </summary>
        public static string ThereIsAlreadyACodeLikeTheOneYouWantToAddPleaseChangeIt {
            get {
                return ResourceManager.GetString("ThereIsAlreadyACodeLikeTheOneYouWantToAddPleaseChangeIt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is already a marked shift for that day.
        /// </summary>
        public static string ThereIsAlreadyAMarkedShiftForThatDay {
            get {
                return ResourceManager.GetString("ThereIsAlreadyAMarkedShiftForThatDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is already a motion on that date.
        /// </summary>
        public static string ThereIsAlreadyAMotionOnThatDate {
            get {
                return ResourceManager.GetString("ThereIsAlreadyAMotionOnThatDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is already an employee with the QR code enter.
        /// </summary>
        public static string ThereIsAlreadyAnEmployeeWithTheQrcodeEntered {
            get {
                return ResourceManager.GetString("ThereIsAlreadyAnEmployeeWithTheQrcodeEntered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is already a registered user in terminal.
        /// </summary>
        public static string ThereIsAlreadyARegisteredUserInTerminal {
            get {
                return ResourceManager.GetString("ThereIsAlreadyARegisteredUserInTerminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is already a registered visitor to the terminal.
        /// </summary>
        public static string ThereIsAlreadyARegisteredVisitorToTheTerminal {
            get {
                return ResourceManager.GetString("ThereIsAlreadyARegisteredVisitorToTheTerminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is already a reservation for the chosen period.
        /// </summary>
        public static string ThereIsAlreadyAReservationForTheChosenPeriod {
            get {
                return ResourceManager.GetString("ThereIsAlreadyAReservationForTheChosenPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is a new software version.
        /// </summary>
        public static string ThereIsANewSoftwareVersion {
            get {
                return ResourceManager.GetString("ThereIsANewSoftwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no connection to access monitor.
        /// </summary>
        public static string ThereIsNoConnectionToAccessMonitor {
            get {
                return ResourceManager.GetString("ThereIsNoConnectionToAccessMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no edition to upgrade.
        /// </summary>
        public static string ThereIsNoEditionToUpgrade {
            get {
                return ResourceManager.GetString("ThereIsNoEditionToUpgrade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no employee selected.
        /// </summary>
        public static string ThereIsNoEmployeeSelected {
            get {
                return ResourceManager.GetString("ThereIsNoEmployeeSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no logged in user.
        /// </summary>
        public static string ThereIsNoLoggedInUser {
            get {
                return ResourceManager.GetString("ThereIsNoLoggedInUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no notification.
        /// </summary>
        public static string ThereIsNoNotification {
            get {
                return ResourceManager.GetString("ThereIsNoNotification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no selected service.
        /// </summary>
        public static string ThereIsNoSelectedService {
            get {
                return ResourceManager.GetString("ThereIsNoSelectedService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no stripe session id on payment.
        /// </summary>
        public static string ThereIsNoStripeSessionIdOnPayment {
            get {
                return ResourceManager.GetString("ThereIsNoStripeSessionIdOnPayment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no such image file with given token.
        /// </summary>
        public static string ThereIsNoSuchImageFileWithGivenToken {
            get {
                return ResourceManager.GetString("ThereIsNoSuchImageFileWithGivenToken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is not any locations.
        /// </summary>
        public static string ThereIsNotAnyLocations {
            get {
                return ResourceManager.GetString("ThereIsNotAnyLocations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no task with the inserted code.
        /// </summary>
        public static string ThereIsNoTaskWithTheInsertedCode {
            get {
                return ResourceManager.GetString("ThereIsNoTaskWithTheInsertedCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no tenant defined with name {0}..
        /// </summary>
        public static string ThereIsNoTenantDefinedWithName_0_ {
            get {
                return ResourceManager.GetString("ThereIsNoTenantDefinedWithName_0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no view configuration for &apos;{0}&apos;.
        /// </summary>
        public static string ThereIsNoViewConfigurationForX {
            get {
                return ResourceManager.GetString("ThereIsNoViewConfigurationForX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The responsible.
        /// </summary>
        public static string TheResponsible {
            get {
                return ResourceManager.GetString("TheResponsible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was an error changing the password.
        /// </summary>
        public static string ThereWasAnErrorChangingThePassword {
            get {
                return ResourceManager.GetString("ThereWasAnErrorChangingThePassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was a problem creating the weekly schedule.
        /// </summary>
        public static string ThereWasAProblemCreatingTheWeeklySchedule {
            get {
                return ResourceManager.GetString("ThereWasAProblemCreatingTheWeeklySchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was a problem generating the license file, n contact dalbevia.
        /// </summary>
        public static string ThereWasAProblemGeneratingTheLicenseFileNcontactDalbevia {
            get {
                return ResourceManager.GetString("ThereWasAProblemGeneratingTheLicenseFileNcontactDalbevia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was a problem loading data from the weekly schedule.
        /// </summary>
        public static string ThereWasAProblemLoadingDataFromTheWeeklySchedule {
            get {
                return ResourceManager.GetString("ThereWasAProblemLoadingDataFromTheWeeklySchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was a problem loading the data on the weekly schedule, try again later.
        /// </summary>
        public static string ThereWasAProblemLoadingTheDataOnTheWeeklyScheduleTryAgainLater {
            get {
                return ResourceManager.GetString("ThereWasAProblemLoadingTheDataOnTheWeeklyScheduleTryAgainLater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was a problem reading the configuration file.Access track, you may not have access permissions, contact your system administrator.
        /// </summary>
        public static string ThereWasAProblemReadingTheConfigurationFileAccessTrackYouMayNotHaveAccessPermissionsContactYourSystemAdministrator {
            get {
                return ResourceManager.GetString("ThereWasAProblemReadingTheConfigurationFileAccessTrackYouMayNotHaveAccessPermissionsContactYourSystemAdministrator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There were problems on locating the content to print.
        /// </summary>
        public static string ThereWereProblemsOnLocatingTheContentToPrint {
            get {
                return ResourceManager.GetString("ThereWereProblemsOnLocatingTheContentToPrint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There where added female.
        /// </summary>
        public static string ThereWhereAddedF {
            get {
                return ResourceManager.GetString("ThereWhereAddedF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There where added male.
        /// </summary>
        public static string ThereWhereAddedM {
            get {
                return ResourceManager.GetString("ThereWhereAddedM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There where deleted.
        /// </summary>
        public static string ThereWhereDeleted {
            get {
                return ResourceManager.GetString("ThereWhereDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected file is invalid, please select another.
        /// </summary>
        public static string TheSelectedFileIsInvalidPleaseSelectAnother {
            get {
                return ResourceManager.GetString("TheSelectedFileIsInvalidPleaseSelectAnother", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected terminal doesn&apos;t contain any information about movements.
        /// </summary>
        public static string TheSelectedTerminalDoesntContainAnyInformationAboutMovements {
            get {
                return ResourceManager.GetString("TheSelectedTerminalDoesntContainAnyInformationAboutMovements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The server took too long to respond.
        /// </summary>
        public static string TheServerTookTooLongToRespond {
            get {
                return ResourceManager.GetString("TheServerTookTooLongToRespond", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The server took too long to respond, n try later.
        /// </summary>
        public static string TheServerTookTooLongToRespondNtryLater {
            get {
                return ResourceManager.GetString("TheServerTookTooLongToRespondNtryLater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The shift is already assigned.
        /// </summary>
        public static string TheShiftIsAlreadyAssigned {
            get {
                return ResourceManager.GetString("TheShiftIsAlreadyAssigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The social security number already exists.
        /// </summary>
        public static string TheSocialSecurityNumberAlreadyExists {
            get {
                return ResourceManager.GetString("TheSocialSecurityNumberAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The software will restart for it comes into use.
        /// </summary>
        public static string TheSoftwareWillRestartForItComesIntoUse {
            get {
                return ResourceManager.GetString("TheSoftwareWillRestartForItComesIntoUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The specified file does not exist.
        /// </summary>
        public static string TheSpecifiedFileDoesNotExist {
            get {
                return ResourceManager.GetString("TheSpecifiedFileDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The start date is greater than the end date.
        /// </summary>
        public static string TheStartDateIsGreaterThanTheEndDate {
            get {
                return ResourceManager.GetString("TheStartDateIsGreaterThanTheEndDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The start date may not exceed the end date.
        /// </summary>
        public static string TheStartDateMayNotExceedTheEndDate {
            get {
                return ResourceManager.GetString("TheStartDateMayNotExceedTheEndDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The start mode selected it isn&apos;t permitted.
        /// </summary>
        public static string TheStartModeSelectedItIsntPermitted {
            get {
                return ResourceManager.GetString("TheStartModeSelectedItIsntPermitted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The table has no data.
        /// </summary>
        public static string TheTableHasNoData {
            get {
                return ResourceManager.GetString("TheTableHasNoData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The task does not have the minimum number of employees required.
        /// </summary>
        public static string TheTaskDoesNotHaveTheMinimumNumberOfEmployeesRequired {
            get {
                return ResourceManager.GetString("TheTaskDoesNotHaveTheMinimumNumberOfEmployeesRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The task has exceeded the maximum employee limit.
        /// </summary>
        public static string TheTaskHasExceededTheMaximumEmployeeLimit {
            get {
                return ResourceManager.GetString("TheTaskHasExceededTheMaximumEmployeeLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The PERSONAL ID already exists.
        /// </summary>
        public static string TheTaxNumberAlreadyExists {
            get {
                return ResourceManager.GetString("TheTaxNumberAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The ticket number already exists.
        /// </summary>
        public static string TheTicketNumberAlreadyExists {
            get {
                return ResourceManager.GetString("TheTicketNumberAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The time to start and end of the break have to be different.
        /// </summary>
        public static string TheTimeToStartAndEndOfTheBreakHaveToBeDifferent {
            get {
                return ResourceManager.GetString("TheTimeToStartAndEndOfTheBreakHaveToBeDifferent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The type of stop can&apos;t be eliminated because it is being used.
        /// </summary>
        public static string TheTypeOfStopCantBeEliminatedBecauseItIsBeingUsed {
            get {
                return ResourceManager.GetString("TheTypeOfStopCantBeEliminatedBecauseItIsBeingUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user {0} was synchronized with the terminal {1}.
        /// </summary>
        public static string TheUser0WasSynchronizedWithTheTerminal1 {
            get {
                return ResourceManager.GetString("TheUser0WasSynchronizedWithTheTerminal1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user has not set email.
        /// </summary>
        public static string TheUserHasNotSetEmail {
            get {
                return ResourceManager.GetString("TheUserHasNotSetEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user number already exists.
        /// </summary>
        public static string TheUserNumberAlreadyExists {
            get {
                return ResourceManager.GetString("TheUserNumberAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The users from the cost center.
        /// </summary>
        public static string TheUsersFromTheCostCenter {
            get {
                return ResourceManager.GetString("TheUsersFromTheCostCenter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The vacations have been updated successfully.
        /// </summary>
        public static string TheVacationsHaveBeenUpdatedSuccessfully {
            get {
                return ResourceManager.GetString("TheVacationsHaveBeenUpdatedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The vacations of the employee with the number.
        /// </summary>
        public static string TheVacationsOfTheEmployeeWithTheNumber {
            get {
                return ResourceManager.GetString("TheVacationsOfTheEmployeeWithTheNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The vacation were successfully eliminated.
        /// </summary>
        public static string TheVacationWereSuccessfullyEliminated {
            get {
                return ResourceManager.GetString("TheVacationWereSuccessfullyEliminated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The version only supports.
        /// </summary>
        public static string TheVersionOnlySupports {
            get {
                return ResourceManager.GetString("TheVersionOnlySupports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The visitor does not have a reservation of a place in the space to make a room reservation.
        /// </summary>
        public static string TheVisitorDoesNotHaveAReservationOfAPlaceInTheSpaceToMakeARoomReservation {
            get {
                return ResourceManager.GetString("TheVisitorDoesNotHaveAReservationOfAPlaceInTheSpaceToMakeARoomReservation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The visitor does not have a time reserve of a place in space to book the room.
        /// </summary>
        public static string TheVisitorDoesNotHaveATimeReserveOfAPlaceInSpaceToBookTheRoom {
            get {
                return ResourceManager.GetString("TheVisitorDoesNotHaveATimeReserveOfAPlaceInSpaceToBookTheRoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The visitor number is already assigned enter a different.
        /// </summary>
        public static string TheVisitorNumberIsAlreadyAssignedEnterADifferent {
            get {
                return ResourceManager.GetString("TheVisitorNumberIsAlreadyAssignedEnterADifferent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The weekly schedule that you selected has no set daily block on any day do you want continue anyway?.
        /// </summary>
        public static string TheWeeklyScheduleThatYouSelectedHasNoSetDailyBlockOnAnyDayDoYouWantContinueAnyway {
            get {
                return ResourceManager.GetString("TheWeeklyScheduleThatYouSelectedHasNoSetDailyBlockOnAnyDayDoYouWantContinueAnyway", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The xml file contains no information about Work Plans.
        /// </summary>
        public static string TheXmlFileContainsNoInformationAboutWorkPlans {
            get {
                return ResourceManager.GetString("TheXmlFileContainsNoInformationAboutWorkPlans", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to They continue to be replace, update, do you wan continue?.
        /// </summary>
        public static string TheyContinueToBeReplaceUpdateDoYouWanContinue {
            get {
                return ResourceManager.GetString("TheyContinueToBeReplaceUpdateDoYouWanContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This card is associated with another card, disassociate it first.
        /// </summary>
        public static string ThisCardIsAssociatedToOtherCardMakeTheDisassociationFirst {
            get {
                return ResourceManager.GetString("ThisCardIsAssociatedToOtherCardMakeTheDisassociationFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This card is a master card, it has to become a normal card first.
        /// </summary>
        public static string ThisCardIsMasterItWasToBecomeANormalCardFirst {
            get {
                return ResourceManager.GetString("ThisCardIsMasterItWasToBecomeANormalCardFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This user doesn&apos;t have permissions to access this software.
        /// </summary>
        public static string ThisUserDoesnTHavePermissionsToAccessThisSoftware {
            get {
                return ResourceManager.GetString("ThisUserDoesnTHavePermissionsToAccessThisSoftware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thursday.
        /// </summary>
        public static string Thursday {
            get {
                return ResourceManager.GetString("Thursday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TIN.
        /// </summary>
        public static string Tin {
            get {
                return ResourceManager.GetString("Tin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Title.
        /// </summary>
        public static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to to.
        /// </summary>
        public static string To {
            get {
                return ResourceManager.GetString("To", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total.
        /// </summary>
        public static string Total {
            get {
                return ResourceManager.GetString("Total", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tuesday.
        /// </summary>
        public static string Tuesday {
            get {
                return ResourceManager.GetString("Tuesday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type of insurance.
        /// </summary>
        public static string TypeOfInsurance {
            get {
                return ResourceManager.GetString("TypeOfInsurance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to add the warning, because the selected services have no associated employee.
        /// </summary>
        public static string UnableToAddTheWarningOnceForServicesThatWereNotSelectedIsNoOfficialAssociated {
            get {
                return ResourceManager.GetString("UnableToAddTheWarningOnceForServicesThatWereNotSelectedIsNoOfficialAssociated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} updated successfully.
        /// </summary>
        public static string UpdatedSuccessfullyPersonalized {
            get {
                return ResourceManager.GetString("UpdatedSuccessfullyPersonalized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updated successfully.
        /// </summary>
        public static string UpdateSuccessfullyM {
            get {
                return ResourceManager.GetString("UpdateSuccessfullyM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating.
        /// </summary>
        public static string Updating {
            get {
                return ResourceManager.GetString("Updating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User.
        /// </summary>
        public static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User data.
        /// </summary>
        public static string UserData {
            get {
                return ResourceManager.GetString("UserData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use relay.
        /// </summary>
        public static string UseReplay {
            get {
                return ResourceManager.GetString("UseReplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send emails through an SMTP relay.
        /// </summary>
        public static string UseReplayInfo {
            get {
                return ResourceManager.GetString("UseReplayInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User or password incorrect.
        /// </summary>
        public static string UserPasswordIncorrect {
            get {
                return ResourceManager.GetString("UserPasswordIncorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User without permission to use the app.
        /// </summary>
        public static string UserWithoutPermissionToUseTheApp {
            get {
                return ResourceManager.GetString("UserWithoutPermissionToUseTheApp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value to add in daylight saving time.
        /// </summary>
        public static string ValueToAddInDaylightSavingTime {
            get {
                return ResourceManager.GetString("ValueToAddInDaylightSavingTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version {0} only supports {1} employees.
        /// </summary>
        public static string Version0OnlySupports1Employees {
            get {
                return ResourceManager.GetString("Version0OnlySupports1Employees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version {0} only supports {1} employees and visitors.
        /// </summary>
        public static string VersionSupportEmployeesVisitors {
            get {
                return ResourceManager.GetString("VersionSupportEmployeesVisitors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visitor activated.
        /// </summary>
        public static string VisitorActivated {
            get {
                return ResourceManager.GetString("VisitorActivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visitor.
        /// </summary>
        public static string VisitorClient {
            get {
                return ResourceManager.GetString("VisitorClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visitor deactivated.
        /// </summary>
        public static string VisitorDeactivated {
            get {
                return ResourceManager.GetString("VisitorDeactivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visitors.
        /// </summary>
        public static string Visitors {
            get {
                return ResourceManager.GetString("Visitors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning deleted successfully.
        /// </summary>
        public static string WarningDeletedSuccessfully {
            get {
                return ResourceManager.GetString("WarningDeletedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wednesday.
        /// </summary>
        public static string Wednesday {
            get {
                return ResourceManager.GetString("Wednesday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weekly schedule.
        /// </summary>
        public static string WeeklySchedule {
            get {
                return ResourceManager.GetString("WeeklySchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weekly schedule created successfully.
        /// </summary>
        public static string WeeklyScheduleCreatedSuccessfully {
            get {
                return ResourceManager.GetString("WeeklyScheduleCreatedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Week schedule {0} sent to device {1}.
        /// </summary>
        public static string WeekScheduleSentDevice {
            get {
                return ResourceManager.GetString("WeekScheduleSentDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wrong opening parameters (port {0}).
        /// </summary>
        public static string WrongOpeningParametersPort0 {
            get {
                return ResourceManager.GetString("WrongOpeningParametersPort0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Years.
        /// </summary>
        public static string Years {
            get {
                return ResourceManager.GetString("Years", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You can only select a maximum of three daily blocks for the same day.
        /// </summary>
        public static string YouCanOnlySelectAMaximumOfThreeDailyBlocksForTheSameDay {
            get {
                return ResourceManager.GetString("YouCanOnlySelectAMaximumOfThreeDailyBlocksForTheSameDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You can only select one record to update.
        /// </summary>
        public static string YouCanOnlySelectOneRecordToUpdate {
            get {
                return ResourceManager.GetString("YouCanOnlySelectOneRecordToUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have to choose a line to delete.
        /// </summary>
        public static string YouHaveToChooseALineToDelete {
            get {
                return ResourceManager.GetString("YouHaveToChooseALineToDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have to choose the terminal to add.
        /// </summary>
        public static string YouHaveToChooseTheTerminalToAdd {
            get {
                return ResourceManager.GetString("YouHaveToChooseTheTerminalToAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have to fill in the device brand.
        /// </summary>
        public static string YouHaveToFillInTheDeviceBrand {
            get {
                return ResourceManager.GetString("YouHaveToFillInTheDeviceBrand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have to fill in the device model.
        /// </summary>
        public static string YouHaveToFillInTheDeviceModel {
            get {
                return ResourceManager.GetString("YouHaveToFillInTheDeviceModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have to fill in the new password confirmation field.
        /// </summary>
        public static string YouHaveToFillInTheFieldOfTheNewPasswordConfirmation {
            get {
                return ResourceManager.GetString("YouHaveToFillInTheFieldOfTheNewPasswordConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have to fill in the IP.
        /// </summary>
        public static string YouHaveToFillInTheIp {
            get {
                return ResourceManager.GetString("YouHaveToFillInTheIp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have to fill in the name field.
        /// </summary>
        public static string YouHaveToFillInTheNameField {
            get {
                return ResourceManager.GetString("YouHaveToFillInTheNameField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have to fill in the new password field.
        /// </summary>
        public static string YouHaveToFillInTheNewPasswordField {
            get {
                return ResourceManager.GetString("YouHaveToFillInTheNewPasswordField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have to fill in the number.
        /// </summary>
        public static string YouHaveToFillInTheNumber {
            get {
                return ResourceManager.GetString("YouHaveToFillInTheNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have to fill in the number field.
        /// </summary>
        public static string YouHaveToFillInTheNumberField {
            get {
                return ResourceManager.GetString("YouHaveToFillInTheNumberField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have to fill in the old password field.
        /// </summary>
        public static string YouHaveToFillInTheOldPasswordField {
            get {
                return ResourceManager.GetString("YouHaveToFillInTheOldPasswordField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have to fill in the port.
        /// </summary>
        public static string YouHaveToFillInThePort {
            get {
                return ResourceManager.GetString("YouHaveToFillInThePort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have to fill in the serial number.
        /// </summary>
        public static string YouHaveToFillInTheSerialNumber {
            get {
                return ResourceManager.GetString("YouHaveToFillInTheSerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must choose the line to edit.
        /// </summary>
        public static string YouMustChooseLineToEdit {
            get {
                return ResourceManager.GetString("YouMustChooseLineToEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must choose the line to delete.
        /// </summary>
        public static string YouMustChooseTheLineToDelete {
            get {
                return ResourceManager.GetString("YouMustChooseTheLineToDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must select a device.
        /// </summary>
        public static string YouMustSelectADevice {
            get {
                return ResourceManager.GetString("YouMustSelectADevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must select at least one employee.
        /// </summary>
        public static string YouMustSelectAtLeastOneEmployee {
            get {
                return ResourceManager.GetString("YouMustSelectAtLeastOneEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone.
        /// </summary>
        public static string Zone {
            get {
                return ResourceManager.GetString("Zone", resourceCulture);
            }
        }
    }
}
