/*
 * Builds a WPF context menu listing the projects a document belongs to, grouped into sections, and
 * routes clicks to the controller. Owned projects go into primary and associated sections, a New
 * entry follows, then the projects the user does not own. Each section is sorted by name and gets
 * a header when its configured title is non-empty. Owned items are coloured, given icons and wired
 * by project state, and choosing an item or the New entry acts on the document passed in at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using JALBENO.Common;
using JALBENO.Connector;
using JALBENO.Operations;

namespace JALBENO.UI
{
    public class ItemContextMenu: System.Windows.Controls.ContextMenu
    {
        // Support

        public int MenuItemMaxSize { get; set; }

        private Controller Controller { get; set; }

        /// <summary>
        /// Document the menu was opened for; the project handlers pass it to the controller, and
        /// the New entry passes its context object on.
        /// </summary>
        private JALBENO.Connector.Document NewDocument{ get; set; }


        // Constructor

        internal ItemContextMenu(Controller controller, List<Project> prjList,
            JALBENO.Connector.Document newDoc)
        {
            Controller = controller;

            NewDocument = newDoc;

            int option;

            // The configured item length applies only when the setting parses as an integer; an
            // empty or non-numeric value falls back to 50 characters.
            if (!String.IsNullOrEmpty(JALBENO.Operations.App.Settings.Styling.Menu.ItemLength.value) &&
                Int32.TryParse(JALBENO.Operations.App.Settings.Styling.Menu.ItemLength.value, out option))
            {
                MenuItemMaxSize = option;
            }
            else
            {
                MenuItemMaxSize = 50;
            }

            // With no projects the menu holds only the New entry, and construction ends here.
            if (prjList.Count == 0)
            {
                var item = createMenuItem(JALBENO.Operations.App.Settings.Styling.Menu.Sections.NewProject.Title.value, "NEW", App.Images.NewProjectImage,
                    true, App.Colors.Menu.New);

                item.Click += NewMenuItemClick;

                Items.Add(item);
                return;
            }

            prjList.Sort(compareProjects);

            // Owned projects must be unified and carry the primary id role to be
            // listed; owned projects matching neither filter appear in no section.
            var primary = prjList.FindAll(o => o.Unified && o.LookupExternalIdRole == Project.IdRole.Primary &&
                                                   o.MyRole == Project.UserRole.Owner);

            // A section, when present, is an optional disabled header, its enabled project items,
            // then a separator.
            if (primary.Count > 0)
            {
                // Primary

                string title = JALBENO.Operations.App.Settings.Styling.Menu.Sections.PrimaryProjects.Title.value;

                if (!String.IsNullOrEmpty(title))
                {
                    // Headers are disabled items with an empty-string Tag and no icon or colours,
                    // so they cannot be clicked.
                    Items.Add(createMenuItem(title, String.Empty, null, false, null));
                }

                primary.Sort(compareProjects);

                foreach (var item in primary)
                {
                    Items.Add(createMenuItem(item, true));
                }

                // Separator

                Items.Add(createSeparator(null));
            }

            // Associated

            var associated = prjList.FindAll(o => o.Unified && o.LookupExternalIdRole == Project.IdRole.Associated &&
                                                   o.MyRole == Project.UserRole.Owner);

            if (associated.Count > 0)
            {
                // Associated

                string title = JALBENO.Operations.App.Settings.Styling.Menu.Sections.NonPrimaryProjects.Title.value;
                
                if (!String.IsNullOrEmpty(title))
                {
                    Items.Add(createMenuItem(title, String.Empty, null, false, null));
                }

                associated.Sort(compareProjects);

                foreach (var item in associated)
                {
                    Items.Add(createMenuItem(item, true));
                }

                // Separator

                Items.Add(createSeparator(null));
            }

            // New project entry

            var newItem = createMenuItem(JALBENO.Operations.App.Settings.Styling.Menu.Sections.NewProject.Title.value, "NEW", App.Images.NewProjectImage,
                true, App.Colors.Menu.New);

            // Every non-empty menu has exactly one New entry, placed between the owned sections
            // and the others and followed by a separator.
            newItem.Click += NewMenuItemClick;

            Items.Add(newItem);

            // Separator

            Items.Add(createSeparator(null));
            
            // Others

            var others = prjList.FindAll(o => o.MyRole != Project.UserRole.Owner);

            // This section takes every project the user does not own, whatever its unified flag or
            // id role, and its items are disabled.
            if (others.Count > 0)
            {
                string title = JALBENO.Operations.App.Settings.Styling.Menu.Sections.OtherProjects.Title.value;
                
                if (!String.IsNullOrEmpty(title))
                {
                    Items.Add(createMenuItem(title, String.Empty, null, false, null));
                }

                others.Sort(compareProjects);

                foreach (var item in others)
                {
                    Items.Add(createMenuItem(item, false));
                }
            }
        }

        /// <summary>
        /// Orders by name with String.Compare, which is culture-sensitive and places a null name
        /// before any other.
        /// </summary>
        private static int compareProjects(Project p1, Project p2)
        {
            return String.Compare(p1.Name, p2.Name);
        }


        /// <summary>
        /// A null brush leaves the separator's default colours; every call in this class passes
        /// null.
        /// </summary>
        private System.Windows.Controls.Separator createSeparator(MenuBrush brush)
        {
            var result = new System.Windows.Controls.Separator();

            if (brush != null)
            {
                result.Foreground = brush.Foreground;
                result.Background = brush.Background;
            }
            return result;
        }


        private System.Windows.Controls.MenuItem createMenuItem(Project prj, bool enabled)
        {
            var result = new System.Windows.Controls.MenuItem();

            // Names longer than MenuItemMaxSize are cut and given an ellipsis: with the default of
            // 50, a 60-character name shows its first 50 characters plus "...". The Tag keeps the
            // whole project for the click handlers.
            result.Header = prj.Name.Length > MenuItemMaxSize ? prj.Name.Substring(0, MenuItemMaxSize) + "..." : prj.Name;

            result.Tag = prj;
            result.IsEnabled = enabled;

            // Owned projects in a state other than Authoring, Preparing or Reviewing get no click
            // handler, icon or colours, so clicking them does nothing.
            if (prj.MyRole == Project.UserRole.Owner)
            {
                switch (prj.State)
                {
                    case Project.ProjectState.Authoring:
                        result.Click += AuthoringMenuItemClick;
                        result.Icon = App.Images.AuthoringImage;
                        result.Foreground = App.Colors.Menu.Authoring.Foreground;
                        result.Background = App.Colors.Menu.Authoring.Background;
                        break;

                    case Project.ProjectState.Preparing:
                        result.Click += PreparingMenuItemClick;
                        result.Icon = App.Images.PreparingImage;
                        result.Foreground = App.Colors.Menu.Preparing.Foreground;
                        result.Background = App.Colors.Menu.Preparing.Background;
                        break;

                    case Project.ProjectState.Reviewing:
                        result.Click += ReviewingMenuItemClick;
                        result.Icon = App.Images.ReviewingImage;
                        result.Foreground = App.Colors.Menu.Reviewing.Foreground;
                        result.Background = App.Colors.Menu.Reviewing.Background;
                        break;
                }


                // Bold last opened project
                if (JALBENO.Operations.App.LastProjectId != null && JALBENO.Operations.App.LastProjectId == prj.Id)
                {
                    // The last opened project always takes the Last colours, overriding the state
                    // colours set above; it is made bold only when the setting reads "true", in
                    // any letter case.
                    if (JALBENO.Operations.App.Settings.Styling.LastProject.Bold.value.Equals("true", StringComparison.CurrentCultureIgnoreCase))
                    {
                        result.FontWeight = FontWeights.Bold;
                    }

                    result.Foreground = App.Colors.Menu.Last.Foreground;
                    result.Background = App.Colors.Menu.Last.Background;
                }

                // The tooltip shows the reviewing type with dots turned into spaces, and the
                // origin as CMS or local disk according to FromCMS.
                result.ToolTip = "Project: " + prj.Name + 
                                 "\nType:    " + prj.ReviewingType.Replace('.', ' ') +
                                 "\nCycle:   " + prj.CycleNumber +
                                 "\nState:   " + prj.State +
                                 "\nOrigin:  " + (prj.FromCMS ? "CMS" : "Local disk");
            }
            else
            {
                // Projects the user does not own get a fixed icon, tooltip and colours and no
                // click handler.
                result.Icon = App.Images.OtherImage;
                result.ToolTip = "This file is used in a project where you are not an author.";
                result.Foreground = App.Colors.Menu.Other.Foreground;
                result.Background = App.Colors.Menu.Other.Background;
            }

            return result;
        }


        private System.Windows.Controls.MenuItem createMenuItem(string title, string id, System.Windows.Controls.Image icon, bool enabled,
            MenuBrush brushes)
        {
            var result = new System.Windows.Controls.MenuItem();

            // Titles are cut the same way as project names, while the tooltip keeps the full
            // title.
            result.Header = title.Length > MenuItemMaxSize ? title.Substring(0, MenuItemMaxSize) + "..." : title;

            result.Tag = id;
            result.IsEnabled = enabled;

            if (brushes != null)
            {
                result.Foreground = brushes.Foreground;
                result.Background = brushes.Background;
            }

            result.ToolTip = title;
            result.Icon = icon;

            return result;
        }


        public void show(int x, int y)
        {
            // Absolute placement treats x and y as screen coordinates, and setting IsOpen shows
            // the menu at that point.
            this.Placement = System.Windows.Controls.Primitives.PlacementMode.Absolute;
            this.HorizontalOffset = x;
            this.VerticalOffset = y;
            this.IsOpen = true;
        }


        private void DynamicMenuItemClick(object sender, RoutedEventArgs e)
        {
            var item = e.OriginalSource as System.Windows.Controls.MenuItem;

            if (item != null)
            {
                System.Windows.MessageBox.Show(item.Tag.ToString());
            }
        }


        private void AuthoringMenuItemClick(object sender, RoutedEventArgs e)
        {
            // The three state handlers behave alike: each takes the project from the clicked
            // item's Tag and hands it to the controller with the new document and true.
            var item = e.OriginalSource as System.Windows.Controls.MenuItem;

            if (item != null)
            {
                Controller.handleProject((JALBENO.Connector.Project)item.Tag, NewDocument, true);
            }
        }


        private void ReviewingMenuItemClick(object sender, RoutedEventArgs e)
        {
            var item = e.OriginalSource as System.Windows.Controls.MenuItem;

            if (item != null)
            {
                Controller.handleProject((JALBENO.Connector.Project) item.Tag, NewDocument, true);
            }
        }


        private void PreparingMenuItemClick(object sender, RoutedEventArgs e)
        {
            var item = e.OriginalSource as System.Windows.Controls.MenuItem;

            if (item != null)
            {
                Controller.handleProject((JALBENO.Connector.Project) item.Tag, NewDocument, true);
            }
        }


        private void NewMenuItemClick(object sender, RoutedEventArgs e)
        {
            var item = e.OriginalSource as System.Windows.Controls.MenuItem;

            if (item != null)
            {
                // Adds the document's underlying context object to a new project; the clicked item
                // is checked only for being a menu item.
                Controller.Connector.addDocumentToNewProject(this.NewDocument.Context.Object);
            }
        }
    }
}
