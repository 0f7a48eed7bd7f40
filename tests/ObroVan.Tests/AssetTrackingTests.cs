/*
 * Two xUnit tests. One checks that BaseViewModel.Validate reports a DataAnnotations Required error
 * through HasErrors, GetErrors and ErrorsChanged, then clears it. The other loads the app's Entity
 * Framework model from the ObroVanAlarmEntities connection string. It checks that each conceptual
 * entity's members match the properties of the same-named class in ObroVan.AssetTracking.Db. It
 * also checks that the generated database script creates the expected tables, identity column and
 * foreign key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Reflection;
using ObroVan.AssetTracking.Db;
using ObroVan.AssetTracking.Model;
using Xunit;

namespace ObroVan.Tests
{
    public class AssetTrackingTests
    {
        class RequiredNameModel : BaseViewModel
        {
            [Required(ErrorMessage = "name required")]
            public string Name { get; set; }
        }

        [Fact]
        public void Validate_ReportsAndClearsRequiredErrors()
        {
            RequiredNameModel model = new RequiredNameModel();
            List<string> changed = new List<string>();
            // Records every ErrorsChanged, so the test can count notifications per validation
            // pass.
            model.ErrorsChanged += (sender, e) => changed.Add(e.PropertyName);

            model.Validate();

            Assert.True(model.HasErrors);
            Assert.Equal(new[] { "name required" }, ((IEnumerable<string>)model.GetErrors("Name")).ToArray());
            Assert.Equal(new[] { "Name" }, changed);

            model.Name = "admin";
            model.Validate();

            Assert.False(model.HasErrors);
            // A property with no errors gives null from GetErrors, not an empty list.
            Assert.Null(model.GetErrors("Name"));
            // A second notification arrives when the error clears, so each pass that changes the
            // error state raises exactly one event here.
            Assert.Equal(new[] { "Name", "Name" }, changed);
        }

        /// <summary>
        /// Through EF's own ObjectContext on the app's connection string: a DbContext would scan
        /// AssetTracking.exe's types, and Mono can't load its WPF ones.
        /// </summary>
        [Fact]
        public void ShippedModel_MapsTheThreeClassesAndScriptsTheirTables()
        {
            Assembly app = typeof(ObroVanAlarmEntities).Assembly;
            using (ObjectContext context = new ObjectContext(new EntityConnection("name=ObroVanAlarmEntities")))
            {
                MetadataWorkspace workspace = context.MetadataWorkspace;
                // Forces the mapping metadata to load before the conceptual entity types are read.
                workspace.GetItemCollection(DataSpace.CSSpace);
                foreach (EntityType entity in workspace.GetItems<EntityType>(DataSpace.CSpace))
                {
                    Type type = app.GetType("ObroVan.AssetTracking.Db." + entity.Name);
                    // Names are compared after sorting, so property order does not matter, but any
                    // extra or missing member fails.
                    Assert.Equal(type.GetProperties().Select(p => p.Name).OrderBy(n => n), entity.Members.Select(m => m.Name).OrderBy(n => n));
                }

                string script = context.CreateDatabaseScript();

                Assert.Contains("create table [dbo].[AppBugLog]", script);
                Assert.Contains("create table [dbo].[AppSetting]", script);
                Assert.Contains("create table [dbo].[AppUser]", script);
                Assert.Contains("[BugLogID] [int] not null identity", script);
                Assert.Contains("foreign key ([UserGuidID]) references [dbo].[AppUser]([GuidID])", script);
            }
        }
    }
}
