namespace access.track.Localization.Resources
{
    /// <summary>
    /// Strongly typed access to LocalTranslation.resx (written in the style of a resx designer class).
    /// </summary>
    public class LocalTranslation
    {
        private static global::System.Resources.ResourceManager resourceMan;

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("access.track.Localization.Resources.LocalTranslation", typeof(LocalTranslation).Assembly);
                }
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture { get; set; }

        public static string All => ResourceManager.GetString("All", Culture);

        public static string AnErrorOccuredWhileAddingNode => ResourceManager.GetString("AnErrorOccuredWhileAddingNode", Culture);

        public static string ApprovalCompletedApprovedM => ResourceManager.GetString("ApprovalCompletedApprovedM", Culture);

        public static string Calendar => ResourceManager.GetString("Calendar", Culture);

        public static string CanNotMakeOfflineMarking => ResourceManager.GetString("CanNotMakeOfflineMarking", Culture);

        public static string Canteen => ResourceManager.GetString("Canteen", Culture);

        public static string DeleteSelectedMovement => ResourceManager.GetString("DeleteSelectedMovement", Culture);

        public static string DoYouHaventInternetConnection => ResourceManager.GetString("DoYouHaventInternetConnection", Culture);

        public static string Error => ResourceManager.GetString("Error", Culture);

        public static string ErrorLoadingEmployees => ResourceManager.GetString("ErrorLoadingEmployees", Culture);

        public static string ErrorProcessingOrder => ResourceManager.GetString("ErrorProcessingOrder", Culture);

        public static string ErrorToGetLocation => ResourceManager.GetString("ErrorToGetLocation", Culture);

        public static string HaveBeenUpdatedSuccesfully => ResourceManager.GetString("HaveBeenUpdatedSuccesfully", Culture);

        public static string InvalidUserNameOrPassword => ResourceManager.GetString("InvalidUserNameOrPassword", Culture);

        public static string MaterialRequest => ResourceManager.GetString("MaterialRequest", Culture);

        public static string MovementAddedToEmployees => ResourceManager.GetString("MovementAddedToEmployees", Culture);

        public static string MovementDate => ResourceManager.GetString("MovementDate", Culture);

        public static string MovementNotAddedToEmployees => ResourceManager.GetString("MovementNotAddedToEmployees", Culture);

        public static string None => ResourceManager.GetString("None", Culture);

        public static string Ok => ResourceManager.GetString("Ok", Culture);

        public static string OrderCreatedSuccessfully => ResourceManager.GetString("OrderCreatedSuccessfully", Culture);

        public static string Refresh => ResourceManager.GetString("Refresh", Culture);

        public static string RequestUpdatedSuccessfully => ResourceManager.GetString("RequestUpdatedSuccessfully", Culture);

        public static string SearchResults => ResourceManager.GetString("SearchResults", Culture);

        public static string Success => ResourceManager.GetString("Success", Culture);

        public static string Task => ResourceManager.GetString("Task", Culture);

        public static string TaskCompletedSuccessfully => ResourceManager.GetString("TaskCompletedSuccessfully", Culture);

        public static string Tasks => ResourceManager.GetString("Tasks", Culture);

        public static string Vacations => ResourceManager.GetString("Vacations", Culture);

        public static string Warning => ResourceManager.GetString("Warning", Culture);

        public static string YouMustHaveASelectedEmployee => ResourceManager.GetString("YouMustHaveASelectedEmployee", Culture);

        public static string YouMustSelectAnEmployee => ResourceManager.GetString("YouMustSelectAnEmployee", Culture);
    }
}
