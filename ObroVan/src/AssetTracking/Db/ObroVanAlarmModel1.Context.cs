/*
 * Entity Framework context over the database named by the ObroVanAlarmEntities connection string,
 * exposing the bug log, settings and user tables.
 */
namespace ObroVan.AssetTracking.Db
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class ObroVanAlarmEntities : DbContext
    {
        public ObroVanAlarmEntities()
            : base("name=ObroVanAlarmEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Code First model building is refused, so the model must come from mapping metadata.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<AppBugLog> AppBugLog { get; set; }
        public virtual DbSet<AppSetting> AppSetting { get; set; }
        public virtual DbSet<AppUser> AppUser { get; set; }
    }
}
