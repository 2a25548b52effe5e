/*
 * Builds the ribbon menu for a logged-in user from functions that App.OnStartup registered under
 * the same system names, so the registrations must happen before this runs.
 */
using FunctionsManager.Functions;
using FunctionsManager.Menu;
using ControlLibrary.RibbonControls.SourceRibbon;

namespace MethodicPublicator.Menu
{
    public class MPUserMenu : UserMenu
    {
        /// <summary>
        /// Every user gets one group whose single subgroup holds the reagent series, publication
        /// and special-methodic items, in that order.
        /// </summary>
        public static MPUserMenu createDefaultMenuForUser(DataAccess.Entities.User user)
        {
            MPUserMenu res = new MPUserMenu();

            // группа для публикации методик
            UserMenuGroup publicateGroup = new UserMenuGroup();
            publicateGroup.DisplayName = "Публикация методик";

            // подгруппа для публикации отдельных методик
            var publicationSubgroup = new UserMenuSubGroup();
            publicationSubgroup.DisplayName = "Публикация методик";
            publicationSubgroup.Items.Add(new UserMenuItem() { MenuFunction = FunctionManager.GetFunction("ReagentSeries") });
            publicationSubgroup.Items.Add(new UserMenuItem() { MenuFunction = FunctionManager.GetFunction("MethodicPublication") });
            publicationSubgroup.Items.Add(new UserMenuItem() { MenuFunction = FunctionManager.GetFunction("SpecialMethodicList") }); // управление спецметодиками

            publicateGroup.SubGroups.Add(publicationSubgroup);
            res.Groups.Add(publicateGroup);

            // Only a Rights value of exactly 1 adds the second group with the Users and Settings
            // functions. Any other value, such as 0 or 2, yields the first group alone.
            if (user.Rights == 1)
            {
                // группа для администрирования
                UserMenuGroup adminGroup = new UserMenuGroup();
                adminGroup.DisplayName = "Администрирование";

                // подгруппа для администрирования
                var adminSubgroup = new UserMenuSubGroup();
                adminSubgroup.DisplayName = "Администрирование";
                adminSubgroup.Items.Add(new UserMenuItem() { MenuFunction = FunctionManager.GetFunction("Users") });
                adminSubgroup.Items.Add(new UserMenuItem() { MenuFunction = FunctionManager.GetFunction("Settings") });

                adminGroup.SubGroups.Add(adminSubgroup);
                res.Groups.Add(adminGroup);
            }

            return res;
        }
    }
}
