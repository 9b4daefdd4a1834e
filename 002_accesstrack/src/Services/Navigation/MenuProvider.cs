/*
 * Builds the side menu shown after login from a fixed list of items. Each item's visibility
 * depends on the function list returned at login and on the application's canteen and task
 * management modes. The constructor and GetAuthorizedMenuItems both load the function list and
 * mode flags into static fields. The MenuItems property reads those fields each time it builds a
 * fresh list, so they must be loaded before it is read. GetAuthorizedMenuItems then keeps only
 * visible items whose required permission, if any, is granted. Icons are embedded SVG resource
 * paths chosen by the current theme.
 */
using access.track.ApiClient;
using access.track.Core.Dependency;
using access.track.Localization;
using access.track.Models.NavigationMenu;
using access.track.Services.Storage;
using Abp.Dependency;
using MvvmHelpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using access.track.Views;
using time.track.logic.Dtos;

namespace access.track.Services.Navigation
{
    public class MenuProvider : ISingletonDependency, IMenuProvider
    {
        /// <summary>
        /// Static, so all instances share it; the constructor resolves it again and replaces this
        /// value for every instance.
        /// </summary>
        static IAccessTokenManager _accessTokenManager = DependencyResolver.Resolve<IAccessTokenManager>();
        private IApplicationContext _applicationContext = DependencyResolver.Resolve<IApplicationContext>();
        
        private IDataStorageService _dataStorageService = DependencyResolver.Resolve<IDataStorageService>();
        
        /// <summary>
        /// Function list from the login result. It is static, so each constructor or
        /// GetAuthorizedMenuItems call replaces it for every instance and for MenuItems.
        /// </summary>
        private static List<FunctionDto> Functions;
        /// <summary>
        /// When either mode flag is true, the function-based items are hidden. The flags stay false
        /// until login info with an application has been read.
        /// </summary>
        private static bool _taskManagementMode = false;
        
        private static bool _canteenMode = false;

        public MenuProvider()
        {
            try
            {
                _applicationContext = DependencyResolver.Resolve<IApplicationContext>();
                _accessTokenManager = DependencyResolver.Resolve<IAccessTokenManager>();
                
                _dataStorageService = DependencyResolver.Resolve<IDataStorageService>();
            
                // Use safe access pattern
                if (_accessTokenManager?.ResultLogin?.FunctionDtoList != null)
                {
                    Functions = _accessTokenManager.ResultLogin.FunctionDtoList;
                }
                else
                {
                    // Without a login result or function list, Functions is empty, so every
                    // function-based item is hidden.
                    Functions = new List<FunctionDto>();
                }

                // Check if we're in canteen or task management mode
                if (_applicationContext?.LoginInfo?.Application != null)
                {
                    // Set only when the login info carries an application; otherwise the flags
                    // keep their earlier values.
                    _taskManagementMode = _applicationContext.LoginInfo.Application.TaskManagementMode;
                    _canteenMode = _applicationContext.LoginInfo.Application.CanteenMode;
                }
            }
            catch (Exception ex)
            {
                // Log the error and continue with safe defaults
                System.Console.WriteLine($"Error initializing MenuProvider: {ex.Message}");
                // Only Functions is reset here; the mode flags keep whatever value they had before
                // the failure.
                Functions = new List<FunctionDto>();
            }
        }

        /// <summary>
        /// Builds a new collection on every read, so IsVisible, titles and icons reflect Functions,
        /// the mode flags and the theme at that moment. A function-based item is visible only if
        /// its id is in Functions and neither mode is on. Canteen and Tarefas follow their own mode
        /// flag alone, and Settings and About are always visible. For example, with canteen mode on
        /// and task management off, only Canteen, Settings and About are visible.
        /// </summary>
        private static IEnumerable<NavigationMenuItem> MenuItems
        {
            get
            {
                // Items are listed in menu order, and GetAuthorizedMenuItems keeps that order when
                // it filters them.
                return new Collection<NavigationMenuItem>
                {
                    new NavigationMenuItem
                    {
                        // Titles are localized each time the list is built. Function items compare
                        // IdFunctions with Guid.Parse on every build, and the ?? guard treats a
                        // null Functions as no granted functions. The two items with a
                        // RequiredPermissionName also depend on the permission entry that
                        // GetAuthorizedMenuItems writes.
                        Title = LocalTranslationHelper.Localize("Time"),
                        Icon = GetThemeBasedIcon("menu_assiduidade"),
                        IsVisible = (Functions ?? new List<FunctionDto>()).Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b698")) && !_canteenMode && !_taskManagementMode,
                        ViewType = typeof(AttendanceView),
                    },
            
                    new NavigationMenuItem
                    {
                        Title = LocalTranslationHelper.Localize("Multiple_moviments"),
                        Icon = GetThemeBasedIcon("menu_marcacoes_multiplas"),
                        IsVisible = (Functions ?? new List<FunctionDto>()).Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b701")) && !_canteenMode && !_taskManagementMode, 
                        ViewType = typeof(AttendanceMultipleView),
                        RequiredPermissionName = "Pages.Administration.Users"
                    },
            
                    new NavigationMenuItem
                    {
                        Title = LocalTranslationHelper.Localize("ApproveMovementsAdministrator"),
                        Icon = GetThemeBasedIcon("menu_aprovar_movimentos_admin"),
                        IsVisible = (Functions ?? new List<FunctionDto>()).Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b821")) && !_canteenMode && !_taskManagementMode,
                        ViewType = typeof(AttendanceListView),
                        RequiredPermissionName = "Pages.Administration.Users"
                    },
            
                    new NavigationMenuItem
                    {
                        Title = LocalTranslationHelper.Localize("Dashboard"),
                        Icon = GetThemeBasedIcon("menu_dashboard"),
                        IsVisible = (Functions ?? new List<FunctionDto>()).Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b702")) && !_canteenMode && !_taskManagementMode,
                        ViewType = typeof(DashboardView),
                    },

                    new NavigationMenuItem
                    {
                        Title = LocalTranslationHelper.Localize("Absences"),
                        Icon = GetThemeBasedIcon("menu_ausencias"),
                        IsVisible = (Functions ?? new List<FunctionDto>()).Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b705")) && !_canteenMode && !_taskManagementMode,
                        ViewType = typeof(AbsencesView),
                    },

                    new NavigationMenuItem
                    {
                        Title = LocalTranslationHelper.Localize("Employees"),
                        Icon = GetThemeBasedIcon("menu_funcionarios"),
                        IsVisible = (Functions ?? new List<FunctionDto>()).Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b715")) && !_canteenMode && !_taskManagementMode,
                        ViewType = typeof(EmployeesView),
                    },

                    new NavigationMenuItem
                    {
                        Title = LocalTranslationHelper.Localize("Calendar")+"/"+ LocalTranslationHelper.Localize("Vacations"),
                        Icon = GetThemeBasedIcon("menu_ferias_calendario"),
                        IsVisible = (Functions ?? new List<FunctionDto>()).Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b722")) && !_canteenMode && !_taskManagementMode,
                        ViewType = typeof(EmployeeWeeklyScheduleView),
                    },

                    new NavigationMenuItem
                    {
                        Title = LocalTranslationHelper.Localize("MaterialRequest"),
                        Icon = GetThemeBasedIcon("menu_requisicao_material"),
                        IsVisible = (Functions ?? new List<FunctionDto>()).Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b717")) && !_canteenMode && !_taskManagementMode,
                        ViewType = typeof(MaterialRequestView),
                    },

                    new NavigationMenuItem
                    {
                        Title = "Despesas",
                        Icon = GetThemeBasedIcon("menu_despesas"),
                        IsVisible = (Functions ?? new List<FunctionDto>()).Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b884")) && !_canteenMode && !_taskManagementMode,
                        ViewType = typeof(ExpensesView),
                    },

                    new NavigationMenuItem
                    {
                        Title = LocalTranslationHelper.Localize("Changes"),
                        Icon = GetThemeBasedIcon("menu_horarios"),
                        IsVisible = (Functions ?? new List<FunctionDto>()).Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b889")) && !_canteenMode && !_taskManagementMode,
                        ViewType = typeof(ScheduleChangeView),
                    },

                    // Canteen menu item
                    new NavigationMenuItem
                    {
                        Title = LocalTranslationHelper.Localize("Canteen"),
                        Icon = GetThemeBasedIcon("menu_cantina"),
                        IsVisible = _canteenMode,
                        ViewType = typeof(LoginCanteenModeView)
                    },

                    // Task management menu item
                    new NavigationMenuItem
                    {
                        Title = "Tarefas",
                        Icon =  GetThemeBasedIcon("menu_gestao_tarefas"),
                        IsVisible = _taskManagementMode,
                        ViewType = typeof(LoginTaskManagementView)
                    },

                    new NavigationMenuItem
                    {
                        Title = LocalTranslationHelper.Localize("Settings"),
                        IsVisible = true,
                        Icon = GetThemeBasedIcon("menu_configuracoes"),
                        ViewType = typeof(MySettingsView),
                    },

                    new NavigationMenuItem
                    {
                        Title = LocalTranslationHelper.Localize("About"),
                        IsVisible = true,
                        Icon = GetThemeBasedIcon("menu_acerca_timetrack"),
                        ViewType = typeof(AboutView),
                    }
                };
            }
        }

        /// <summary>
        /// Returns a new collection of the visible items the caller may see, in menu order. It
        /// first refreshes the mode flags and Functions and sets the Pages.Administration.Users
        /// entry from the login parameters. Only then does it read MenuItems once and filter it.
        /// </summary>
        public ObservableRangeCollection<NavigationMenuItem> GetAuthorizedMenuItems(Dictionary<string, string> grantedPermissions)
        {
            var authorizedItems = new ObservableRangeCollection<NavigationMenuItem>();

            // A failure while reading the application context is swallowed, and the mode flags
            // keep their previous values.
            try
            {
                if (_applicationContext?.LoginInfo?.Application != null)
                {
                    _taskManagementMode = _applicationContext.LoginInfo.Application.TaskManagementMode;
                    _canteenMode = _applicationContext.LoginInfo.Application.CanteenMode;
                }
            }
            catch { }

            if (_accessTokenManager?.ResultLogin?.FunctionDtoList == null)
            {
                // Without a login function list the result is empty, which drops even the
                // always-visible Settings and About items.
                return authorizedItems;
            }

            Functions = _accessTokenManager.ResultLogin.FunctionDtoList;

            if (Functions == null)
            {
                Functions = new List<FunctionDto>();
            }

            // A null dictionary is replaced so the permission entry below can be written; a
            // non-null dictionary from the caller is modified in place.
            if (grantedPermissions == null)
            {
                grantedPermissions = new Dictionary<string, string>();
            }

            // The Pages.Administration.Users entry always comes from AllowMultiSelect and
            // overrides any value the caller passed; it is false when the parameters are missing.
            // Example: AllowMultiSelect false gives "false", so Multiple_moviments and
            // ApproveMovementsAdministrator are dropped even when their functions are granted.
            var isMultiMark = _accessTokenManager?.ResultLogin?.ParametersDto?.AllowMultiSelect ?? false;
            grantedPermissions["Pages.Administration.Users"] = isMultiMark ? "true" : "false";

            // MenuItems is read here, after Functions and the mode flags are updated, so
            // visibility matches the current login.
            var menuItems = MenuItems ?? Enumerable.Empty<NavigationMenuItem>();

            foreach (var item in menuItems)
            {
                if (item != null && item.IsVisible)
                {
                    // Items with no required permission need only IsVisible. Others need the
                    // permission key present with the exact, case-sensitive string value "true".
                    if (item.RequiredPermissionName == null)
                    {
                        authorizedItems.Add(item);
                    }
                    else if (grantedPermissions.ContainsKey(item.RequiredPermissionName) &&
                             grantedPermissions[item.RequiredPermissionName] == "true")
                    {
                        authorizedItems.Add(item);
                    }
                }
            }

            return authorizedItems;
        }

        /// <summary>
        /// Returns the embedded resource path for a menu icon: the resource prefix, the base name
        /// with any existing _w.svg or _b.svg ending stripped, then _w for the dark theme or _b
        /// otherwise, plus .svg. Example: menu_dashboard under the dark theme ends in
        /// menu_dashboard_w.svg, and menu_x_b.svg becomes menu_x before the current suffix is
        /// added.
        /// </summary>
        private static string GetThemeBasedIcon(string baseIconName)
        {
            var themeService = ThemeService.Instance;
            // The theme is read on each call, so icons follow the theme in effect when MenuItems
            // is built.
            string iconSuffix = themeService.IsDarkTheme() ? "_w" : "_b";
            
            // Add the path for embedded resources
            const string resourcePath = "resource://access.track.UI.Assets.Images.SVG.";
            
            // Normalize the base icon name to remove any existing suffixes
            baseIconName = baseIconName.Replace("_w.svg", "").Replace("_b.svg", "");
            
            // Create the full embedded resource path, including the theme suffix
            return $"{resourcePath}{baseIconName}{iconSuffix}.svg";
        }
    }
}
