namespace AccessLogic.Resources.Localization {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.ComponentModel.LicenseProviderAttribute(typeof(Activation.Licensing.ActivationLicenseProvider))]
    public class Resx {
        
        /// <summary>
        ///   Looks up a localized string similar to System.
        /// </summary>
        public static string System {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The pause.
        /// </summary>
        public static string ThePause {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The pause that you want to change is superimposed on an existing pause.
        /// </summary>
        public static string ThePauseThatYouWantToChangeIsSuperimposedOnAnExistingPause {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The pause you want to add is superimposed on an existing.
        /// </summary>
        public static string ThePauseYouWantToAddIsSuperimposedOnAnExisting {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The permission you want to remove is in use.
        /// </summary>
        public static string ThePermissionYouWantToRemoveIsInUse {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The port has to be a number.
        /// </summary>
        public static string ThePortHasToBeANumber {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The range start time can not be equal to the end time.
        /// </summary>
        public static string TheRangeStartTimeCanNotBeEqualToTheEndTime {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The range you entered is not correct.
        /// </summary>
        public static string TheRangeYouEnteredIsNotCorrect {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The range you entered is not valid.
        /// </summary>
        public static string TheRangeYouEnteredIsNotValid {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There absences will be updated in phc, do you want to continue?.
        /// </summary>
        public static string ThereAbsencesWillBeUpdatedInPhcDoYouWantContinue {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are.
        /// </summary>
        public static string ThereAre {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are absences types in phc that will be changed, you want to continue?.
        /// </summary>
        public static string ThereAreAbsencesTypesInPhcThatWillBeChangedYouWantToContinue {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are already a monthly basis selected for this profile.
        /// </summary>
        public static string ThereAreAlreadyAMonthlyBasisSelectedForThisProfile {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are already employees in the time track with the same number of those who were selected n if you continue, the data in time track will be replaced do you want to proceed?.
        /// </summary>
        public static string ThereAreAlreadyEmployeesInTheTimeTrackWithTheSameNumberOfThoseWhoWereSelectedNifYouContinueTheDataInTimeTrackWillBeReplacedDoYouWantToProceed {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There Are already employees with the same number, if you keep, the data will be replaced, do you want continue?.
        /// </summary>
        public static string ThereAreAlreadyEmployeesWithTheSameNumberIfYouKeepTheDataWillBeReplacedDoYouWantContinue {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are already holidays in this time period for the employee number.
        /// </summary>
        public static string ThereAreAlreadyHolidaysInThisTimePeriodForTheEmployeeNumber {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are already plans/diaries added with the same name, will continue to lose history, want to continue?.
        /// </summary>
        public static string ThereAreAlreadyPlansDiariesAddedWithTheSameNameWillContinueToLoseHistoryWantToContinue {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are already users added with the next numbers.
        /// </summary>
        public static string ThereAreAlreadyUsersAddedWithTheNextNumbers {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are already users added with the same number, they continue to be replaced, do you wan continue?.
        /// </summary>
        public static string ThereAreAlreadyUsersAddedWithTheSameNumberTheyContinueToBeReplacedDoYouWanContinue {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are already year work plans.
        /// </summary>
        public static string ThereAreAlreadyYearWorkPlans {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are associated with this user group who are inactive.
        /// </summary>
        public static string ThereAreAssociatedWithThisUserGroupWhoAreInactive {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are employees already added with the same number, they continue to be replaced, you want to continue?.
        /// </summary>
        public static string ThereAreEmployeesAlreadyAddedWithTheSameNumberTheyContinueToBeReplacedYouWantToContinue {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are employees associated with this service you are sure that you want to delete it.
        /// </summary>
        public static string ThereAreEmployeesAssociatedWithThisServiceYouAreSureThatYouWantToDeleteIt {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are employees with incomplete movs, want continue?.
        /// </summary>
        public static string ThereAreEmployeesWithIncompleteMovsWantContinue {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are employees with vacation for approving.
        /// </summary>
        public static string ThereAreEmployeesWithVacationForApproving {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are faults in this time period for the employee number.
        /// </summary>
        public static string ThereAreFaultsInThisTimePeriodForTheEmployeeNumber {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no alerts.
        /// </summary>
        public static string ThereAreNoAlerts {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no cards to associate.
        /// </summary>
        public static string ThereAreNoCardsToAssociate {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no cards to disassociate.
        /// </summary>
        public static string ThereAreNoCardsToDisassociate {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no database connection.
        /// </summary>
        public static string ThereAreNoDatabaseConnection {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no data to synchronize.
        /// </summary>
        public static string ThereAreNoDataToSynchronize {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no departments to synchronize, n use the refresh button.
        /// </summary>
        public static string ThereAreNoDepartmentsToSynchronizeNuseTheRefreshButton {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no devices connected to the application.
        /// </summary>
        public static string ThereAreNoDevicesConnectedToTheApplication {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no employee scales to synchronize, use the refresh button.
        /// </summary>
        public static string ThereAreNoEmployeeScalesToSynchronizeUseTheRefreshButton {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no employees to delete.
        /// </summary>
        public static string ThereAreNoEmployeesToDelete {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no exchanges.
        /// </summary>
        public static string ThereAreNoExchangese {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no machines.
        /// </summary>
        public static string ThereAreNoMachines {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no plans to import diaries please view the first.
        /// </summary>
        public static string ThereAreNoPlansToImportDiariesPleaseViewTheFirst {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no plans to import work please view the first.
        /// </summary>
        public static string ThereAreNoPlansToImportWorkPleaseViewTheFirst {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no sync departments use the update button.
        /// </summary>
        public static string ThereAreNoSyncDepartmentsUseTheUpdateButton {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no sync schedules use the update button.
        /// </summary>
        public static string ThereAreNoSyncSchedulesUseTheUpdateButton {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are not added to the employee application add them or elemine them from the list.
        /// </summary>
        public static string ThereAreNotAddedToTheEmployeeApplicationAddThemOrElemineThemFromTheList {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no tasks.
        /// </summary>
        public static string ThereAreNoTasks {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no users to synchronize, n use the refresh button.
        /// </summary>
        public static string ThereAreNoUsersToSynchronizeNuseTheRefreshButton {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no vacations to synchronize, use the refresh button.
        /// </summary>
        public static string ThereAreNoVacationsToSynchronizeUseTheRefreshButton {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no warnings.
        /// </summary>
        public static string ThereAreNoWarnings {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no work codes to delete.
        /// </summary>
        public static string ThereAreNoWorkCodesToDelete {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There aren&apos;t data to generate the report.
        /// </summary>
        public static string ThereArentDataToGenerateTheReport {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There aren&apos;t employees to synchronize, use the refresh button.
        /// </summary>
        public static string ThereArentEmployeesToSynchronizeUseTheRefreshButton {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There aren&apos;t schedules to add, use refresh button.
        /// </summary>
        public static string ThereArentSchedulesToAddUseRefreshButton {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There aren&apos;t users in the selected terminal.
        /// </summary>
        public static string ThereArentUsersInTheSelectedTerminal {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There aren&apos;t users to eliminate.
        /// </summary>
        public static string ThereArentUsersToEliminate {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There aren&apos;t users to import, please view the first.
        /// </summary>
        public static string ThereArentUsersToImportPleaseViewTheFirst {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There aren&apos;t users to synchronize, use the refresh button.
        /// </summary>
        public static string ThereArentUsersToSynchronizeUseTheRefreshButton {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are officials in time track with the same number, if the data continue to time track seram will replaced, do you want to continue?.
        /// </summary>
        public static string ThereAreOfficialsInTimeTrackWithTheSameNumberIfTheDataContinueToTimeTrackSeramReplacedWantToContinue {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are overtime in PHC will be updated, want to continue?.
        /// </summary>
        public static string ThereAreOvertimeInPhcWillBeUpdatedWantToContinue {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are overtime types in PHC that will be changed, you want to continue?.
        /// </summary>
        public static string ThereAreOvertimeTypesInPhcThatWillBeChangedYouWantToContinue {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are problems connecting to access monitor.
        /// </summary>
        public static string ThereAreProblemsConnectingToAccessMonitor {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are problems connecting to database please try again.
        /// </summary>
        public static string ThereAreProblemsConnectingToDatabasePleaseTryAgain {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are problems connecting to the database, please try again later.
        /// </summary>
        public static string ThereAreProblemsConnectingToTheDatabasePleaseTryAgainLater {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are records that have not been approved because they require another approval.
        /// </summary>
        public static string ThereAreRecordsThatHaveNotBeenApprovedBecauseTheyRequireAnotherApproval {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are selected users that don&apos;t exist in Access Track, do you want to added?.
        /// </summary>
        public static string ThereAreSelectedUsersThatDontExistInAccessTrackDoYouWantToAdded {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are some problems regarding the database connection.
        /// </summary>
        public static string ThereAreSomeProblemsRegardingTheDatabaseConnection {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are tenants subscribed to this edition.
        /// </summary>
        public static string ThereAreTenantsSubscribedToThisEdition {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are times this month.
        /// </summary>
        public static string ThereAreTimesThisMonth {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are vacation days that were not saved because they have not associated schedule.
        /// </summary>
        public static string ThereAreVacationDaysThatWereNotSavedBecauseTheyHaveNotAssociatedSchedule {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The reason of the absence can&apos;t be deleted because it is being used.
        /// </summary>
        public static string TheReasonOfTheAbsenceCannotBeDeletedBecauseItIsBeingUsed {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is already a code like the one you want to add, please change it.
        /// </summary>
        public static string ThereIsAlreadyACodeLikeTheOneYouWantToAddPleaseChangeIt {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is already a marked shift for that day.
        /// </summary>
        public static string ThereIsAlreadyAMarkedShiftForThatDay {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is already a motion on that date.
        /// </summary>
        public static string ThereIsAlreadyAMotionOnThatDate {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is already an employee with the QR code enter.
        /// </summary>
        public static string ThereIsAlreadyAnEmployeeWithTheQrcodeEntered {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is already a registered user in terminal.
        /// </summary>
        public static string ThereIsAlreadyARegisteredUserInTerminal {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is already a registered visitor to the terminal.
        /// </summary>
        public static string ThereIsAlreadyARegisteredVisitorToTheTerminal {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is already a reservation for the chosen period.
        /// </summary>
        public static string ThereIsAlreadyAReservationForTheChosenPeriod {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is a new software version.
        /// </summary>
        public static string ThereIsANewSoftwareVersion {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no connection to access monitor.
        /// </summary>
        public static string ThereIsNoConnectionToAccessMonitor {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no edition to upgrade.
        /// </summary>
        public static string ThereIsNoEditionToUpgrade {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no employee selected.
        /// </summary>
        public static string ThereIsNoEmployeeSelected {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no logged in user.
        /// </summary>
        public static string ThereIsNoLoggedInUser {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no notification.
        /// </summary>
        public static string ThereIsNoNotification {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no selected service.
        /// </summary>
        public static string ThereIsNoSelectedService {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no stripe session id on payment.
        /// </summary>
        public static string ThereIsNoStripeSessionIdOnPayment {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no such image file with given token.
        /// </summary>
        public static string ThereIsNoSuchImageFileWithGivenToken {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is not any locations.
        /// </summary>
        public static string ThereIsNotAnyLocations {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no task with the inserted code.
        /// </summary>
        public static string ThereIsNoTaskWithTheInsertedCode {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no tenant defined with name {0}..
        /// </summary>
        public static string ThereIsNoTenantDefinedWithName_0_ {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no view configuration for &apos;{0}&apos;.
        /// </summary>
        public static string ThereIsNoViewConfigurationForX {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The responsible.
        /// </summary>
        public static string TheResponsible {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was an error changing the password.
        /// </summary>
        public static string ThereWasAnErrorChangingThePassword {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was a problem creating the weekly schedule.
        /// </summary>
        public static string ThereWasAProblemCreatingTheWeeklySchedule {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was a problem generating the license file, n contact dalbevia.
        /// </summary>
        public static string ThereWasAProblemGeneratingTheLicenseFileNcontactDalbevia {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was a problem loading data from the weekly schedule.
        /// </summary>
        public static string ThereWasAProblemLoadingDataFromTheWeeklySchedule {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was a problem loading the data on the weekly schedule, try again later.
        /// </summary>
        public static string ThereWasAProblemLoadingTheDataOnTheWeeklyScheduleTryAgainLater {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was a problem reading the configuration file.Access track, you may not have access permissions, contact your system administrator.
        /// </summary>
        public static string ThereWasAProblemReadingTheConfigurationFileAccessTrackYouMayNotHaveAccessPermissionsContactYourSystemAdministrator {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There were problems on locating the content to print.
        /// </summary>
        public static string ThereWereProblemsOnLocatingTheContentToPrint {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There where added female.
        /// </summary>
        public static string ThereWhereAddedF {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There where added male.
        /// </summary>
        public static string ThereWhereAddedM {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There where deleted.
        /// </summary>
        public static string ThereWhereDeleted {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected file is invalid, please select another.
        /// </summary>
        public static string TheSelectedFileIsInvalidPleaseSelectAnother {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected terminal doesn&apos;t contain any information about movements.
        /// </summary>
        public static string TheSelectedTerminalDoesntContainAnyInformationAboutMovements {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The server took too long to respond.
        /// </summary>
        public static string TheServerTookTooLongToRespond {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The server took too long to respond, n try later.
        /// </summary>
        public static string TheServerTookTooLongToRespondNtryLater {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The shift is already assigned.
        /// </summary>
        public static string TheShiftIsAlreadyAssigned {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The social security number already exists.
        /// </summary>
        public static string TheSocialSecurityNumberAlreadyExists {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The software will restart for it comes into use.
        /// </summary>
        public static string TheSoftwareWillRestartForItComesIntoUse {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The specified file does not exist.
        /// </summary>
        public static string TheSpecifiedFileDoesNotExist {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The start date is greater than the end date.
        /// </summary>
        public static string TheStartDateIsGreaterThanTheEndDate {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The start date may not exceed the end date.
        /// </summary>
        public static string TheStartDateMayNotExceedTheEndDate {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The start mode selected it isn&apos;t permitted.
        /// </summary>
        public static string TheStartModeSelectedItIsntPermitted {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The table has no data.
        /// </summary>
        public static string TheTableHasNoData {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The task does not have the minimum number of employees required.
        /// </summary>
        public static string TheTaskDoesNotHaveTheMinimumNumberOfEmployeesRequired {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The task has exceeded the maximum employee limit.
        /// </summary>
        public static string TheTaskHasExceededTheMaximumEmployeeLimit {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The PERSONAL ID already exists.
        /// </summary>
        public static string TheTaxNumberAlreadyExists {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The ticket number already exists.
        /// </summary>
        public static string TheTicketNumberAlreadyExists {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The time to start and end of the break have to be different.
        /// </summary>
        public static string TheTimeToStartAndEndOfTheBreakHaveToBeDifferent {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The type of stop can&apos;t be eliminated because it is being used.
        /// </summary>
        public static string TheTypeOfStopCantBeEliminatedBecauseItIsBeingUsed {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user {0} was synchronized with the terminal {1}.
        /// </summary>
        public static string TheUser0WasSynchronizedWithTheTerminal1 {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user has not set email.
        /// </summary>
        public static string TheUserHasNotSetEmail {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user number already exists.
        /// </summary>
        public static string TheUserNumberAlreadyExists {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The users from the cost center.
        /// </summary>
        public static string TheUsersFromTheCostCenter {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The vacations have been updated successfully.
        /// </summary>
        public static string TheVacationsHaveBeenUpdatedSuccessfully {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The vacations of the employee with the number.
        /// </summary>
        public static string TheVacationsOfTheEmployeeWithTheNumber {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The vacation were successfully eliminated.
        /// </summary>
        public static string TheVacationWereSuccessfullyEliminated {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The version only supports.
        /// </summary>
        public static string TheVersionOnlySupports {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The visitor does not have a reservation of a place in the space to make a room reservation.
        /// </summary>
        public static string TheVisitorDoesNotHaveAReservationOfAPlaceInTheSpaceToMakeARoomReservation {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The visitor does not have a time reserve of a place in space to book the room.
        /// </summary>
        public static string TheVisitorDoesNotHaveATimeReserveOfAPlaceInSpaceToBookTheRoom {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The visitor number is already assigned enter a different.
        /// </summary>
        public static string TheVisitorNumberIsAlreadyAssignedEnterADifferent {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The weekly schedule that you selected has no set daily block on any day do you want continue anyway?.
        /// </summary>
        public static string TheWeeklyScheduleThatYouSelectedHasNoSetDailyBlockOnAnyDayDoYouWantContinueAnyway {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The xml file contains no information about Work Plans.
        /// </summary>
        public static string TheXmlFileContainsNoInformationAboutWorkPlans {
            get {
                return null;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to They continue to be replace, update, do you wan continue?.
        /// </summary>
        public static string TheyContinueToBeReplaceUpdateDoYouWanContinue {
            get {
                return null;
            }
        }
    }
}
