/*
 * Defines an Entity Framework 6 context that exposes twenty workflow-related tables as DbSet
 * properties and adjusts how their string and decimal columns map to SQL types. A caller creates
 * ModelWF_CO, which resolves its connection from a named connection string in the application's
 * config file, then queries or changes entities through the sets; DbContext.SaveChanges writes
 * tracked changes back. EF runs OnModelCreating the first time the model for this context type is
 * needed and caches the result, so the mapping below is shared by every later instance. Of the
 * configured string properties, all but three become fixed-length non-Unicode columns, and several
 * numeric properties get decimal precision 19 and scale 5.
 */
namespace ELTEREX
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    /// <summary>
    /// Each instance owns its own change tracker and connection. DbContext is not thread-safe, so
    /// an instance should be used from one thread at a time and disposed when the work is done,
    /// since DbContext implements IDisposable.
    /// </summary>
    public class ModelWF_CO : DbContext
    {
        /// <summary>
        /// The "name=" prefix makes EF look the string up only among the connectionStrings entries
        /// in the config file. If no entry called ModelWF_CO exists, EF throws rather than falling
        /// back to a database name built by convention.
        /// </summary>
        public ModelWF_CO()
            : base("name=ModelWF_CO")
        {
        }
    
        /// <summary>
        /// WF40300 has no entry in OnModelCreating below, so its columns follow only EF conventions
        /// and any annotations on its class. Every other set declared here gets at least one fluent
        /// setting.
        /// </summary>
        public virtual DbSet<WF40300> WF40300 { get; set; }
        /// <summary>
        /// DbContext assigns every public DbSet property that has a setter while the context is
        /// being constructed, so these are not null once construction finishes. Because they are
        /// virtual, a subclass or mocking library can override them.
        /// </summary>
        public virtual DbSet<WF40310> WF40310 { get; set; }
        public virtual DbSet<WF00100> WF00100 { get; set; }
        public virtual DbSet<WF00104> WF00104 { get; set; }
        public virtual DbSet<WF100001> WF100001 { get; set; }
        public virtual DbSet<WF100002> WF100002 { get; set; }
        public virtual DbSet<WF100003> WF100003 { get; set; }
        public virtual DbSet<WF30100> WF30100 { get; set; }
        public virtual DbSet<WF30101> WF30101 { get; set; }
        public virtual DbSet<WF40200> WF40200 { get; set; }
        public virtual DbSet<WF40201> WF40201 { get; set; }
        public virtual DbSet<WF40202> WF40202 { get; set; }
        public virtual DbSet<WF40400> WF40400 { get; set; }
        public virtual DbSet<WF40500> WF40500 { get; set; }
        public virtual DbSet<WF40510> WF40510 { get; set; }
        public virtual DbSet<WF70500> WF70500 { get; set; }
        public virtual DbSet<WFI10002> WFI10002 { get; set; }
        public virtual DbSet<WFI10003> WFI10003 { get; set; }
        public virtual DbSet<WFI10004> WFI10004 { get; set; }
        public virtual DbSet<WFI10005> WFI10005 { get; set; }
    
        /// <summary>
        /// EF calls this once per context type per application domain, when the model is first
        /// built, and caches the result. Code placed here therefore runs for the first instance
        /// only, and later instances reuse the same mapping. Fluent settings take precedence over
        /// data annotations for the same facet. Repeated Entity&lt;T&gt;() calls for one type all
        /// configure the same entity, so the separate blocks below add up rather than replace each
        /// other.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
          // IsFixedLength together with IsUnicode(false) maps the string to a char column instead
          // of the default nvarchar. SQL Server pads char values with trailing spaces up to the
          // column length, so "ABC" saved into a char(5) column reads back as "ABC  ". Equality
          // tests in C# against these values see the padding, while SQL Server ignores trailing
          // spaces when comparing.
          modelBuilder.Entity<WF40310>()
            .Property(e => e.DateDescription)
            .IsFixedLength()
            .IsUnicode(false);

          // With non-Unicode mapping, EF sends string parameters for these columns as varchar
          // rather than nvarchar, which avoids an implicit conversion on the column side of a
          // WHERE clause. Characters outside the database code page may not survive the round
          // trip.
          modelBuilder.Entity<WF00100>()
            .Property(e => e.Web_Service_Server)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF00100>()
            .Property(e => e.EMail)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF00100>()
            .Property(e => e.DSPLNAME)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF00100>()
            .Property(e => e.SERVERID)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF00100>()
            .Property(e => e.SMTP_User)
            .IsFixedLength()
            .IsUnicode(false);

          // Like the other char columns, SMTP_User and SMTP_Password read back with trailing
          // padding up to the column length.
          modelBuilder.Entity<WF00100>()
            .Property(e => e.SMTP_Password)
            .IsFixedLength()
            .IsUnicode(false);

          // Workflow_Type_Name gets the same char, non-Unicode typing in every entity that
          // configures it: WF00104, WF100001, WF100002, WF40201, WF40202, WF40400, WF40510 and
          // WFI10002. LINQ joins on it therefore compare columns of matching kind.
          modelBuilder.Entity<WF00104>()
            .Property(e => e.Workflow_Type_Name)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF00104>()
            .Property(e => e.USERID)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF100001>()
            .Property(e => e.Workflow_Type_Name)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF100001>()
            .Property(e => e.WF_Type_Description)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF100001>()
            .Property(e => e.Workflow_Class)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF100001>()
            .Property(e => e.WINNAME)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF100001>()
            .Property(e => e.Workflow_Managers)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF100001>()
            .Property(e => e.FieldsListGuid)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF100001>()
            .Property(e => e.WfTypeBusObjKey)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF100001>()
            .Property(e => e.WfTypeHistBusObjKey)
            .IsFixedLength()
            .IsUnicode(false);

          // HasPrecision(19, 5) maps the decimal to decimal(19,5), which allows 19 digits in total
          // with 5 after the point, leaving 14 before it. A value with a sixth decimal place, such
          // as 1.123456, cannot be stored exactly, and a magnitude of 10^14 or more does not fit.
          modelBuilder.Entity<WF100001>()
            .Property(e => e.NOTEINDX)
            .HasPrecision(19, 5);

          modelBuilder.Entity<WF100001>()
            .Property(e => e.DocAttachBusObjKeyFuncti)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF100001>()
            .Property(e => e.DocumentDrillDownFunctio)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF100002>()
            .Property(e => e.Workflow_Name)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF100002>()
            .Property(e => e.Workflow_Description)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF100002>()
            .Property(e => e.Workflow_Type_Name)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF100002>()
            .Property(e => e.WF_Alt_FinalApprover)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF100002>()
            .Property(e => e.Workflow_Delegate_To)
            .IsFixedLength()
            .IsUnicode(false);

          // NOTEINDX gets the same decimal(19,5) mapping in each of the five entities that
          // configure it (WF100001, WF100002, WF100003, WFI10002, WFI10003), so copying it between
          // them keeps all stored digits.
          modelBuilder.Entity<WF100002>()
            .Property(e => e.NOTEINDX)
            .HasPrecision(19, 5);

          modelBuilder.Entity<WF100003>()
            .Property(e => e.Workflow_Step_Name)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF100003>()
            .Property(e => e.Workflow_Name)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF100003>()
            .Property(e => e.WF_Step_Description)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF100003>()
            .Property(e => e.Workflow_Step_Conditions)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF100003>()
            .Property(e => e.WF_Step_Predecessor)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF100003>()
            .Property(e => e.Workflow_Step_Assign_To)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF100003>()
            .Property(e => e.EmailMessageID)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF100003>()
            .Property(e => e.NOTEINDX)
            .HasPrecision(19, 5);

          // Because IsUnicode is only available on string properties, WorkflowInstanceID and
          // WorkflowStepInstanceID are strings rather than Guid values. Every entity that
          // configures either one maps it as fixed-length non-Unicode, so joins between WF30100,
          // WF30101 and the WFI entities on these ids compare like-typed columns.
          modelBuilder.Entity<WF30100>()
            .Property(e => e.WorkflowInstanceID)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF30100>()
            .Property(e => e.WorkflowStepInstanceID)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF30100>()
            .Property(e => e.Workflow_History_User)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF30100>()
            .Property(e => e.Workflow_Name)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF30100>()
            .Property(e => e.Workflow_Step_Name)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF30100>()
            .Property(e => e.Workflow_Step_Assign_To)
            .IsFixedLength()
            .IsUnicode(false);

          // Workflow_Comments gets IsUnicode(false) without IsFixedLength, so it maps to varchar
          // and reads back exactly as stored, with no padding. WorkflowSecurityChange in WF30101
          // and Workflow_Where_Clause in WFI10002 are the only other properties mapped this way.
          modelBuilder.Entity<WF30100>()
            .Property(e => e.Workflow_Comments)
            .IsUnicode(false);

          modelBuilder.Entity<WF30101>()
            .Property(e => e.WorkflowInstanceID)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF30101>()
            .Property(e => e.WorkflowStepInstanceID)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF30101>()
            .Property(e => e.Workflow_Name)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF30101>()
            .Property(e => e.Workflow_User)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF30101>()
            .Property(e => e.BusObjKey)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF30101>()
            .Property(e => e.WorkflowSecurityChange)
            .IsUnicode(false);

          // UsersListGuid is kept as fixed-length text, not as uniqueidentifier. Comparing it with
          // a Guid value therefore needs a string conversion in a matching format. WF40500,
          // WF40510 and WFI10005 map it the same way.
          modelBuilder.Entity<WF40200>()
            .Property(e => e.UsersListGuid)
            .IsFixedLength()
            .IsUnicode(false);

          // HasPrecision with two arguments applies only to decimal properties, so SEQUENCE1 is a
          // decimal with scale 5 rather than an integer. Ordering by it compares decimal values,
          // so 2.5 sorts between 2 and 3.
          modelBuilder.Entity<WF40200>()
            .Property(e => e.SEQUENCE1)
            .HasPrecision(19, 5);

          modelBuilder.Entity<WF40200>()
            .Property(e => e.ADObjectGuid)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40200>()
            .Property(e => e.ADDistinguishedName)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40200>()
            .Property(e => e.ADDisplayName)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40200>()
            .Property(e => e.ADAlias)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40200>()
            .Property(e => e.ADDomain)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40200>()
            .Property(e => e.ADLogin)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40200>()
            .Property(e => e.EMail)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40200>()
            .Property(e => e.WorkflowRole)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40200>()
            .Property(e => e.WorkflowHierarchy)
            .IsFixedLength()
            .IsUnicode(false);

          // TablePhysicalName and FieldPhysicalName are mapped identically in WF40201 and WF40202.
          // A padded value read from one table matches the same text in the other when SQL Server
          // compares them.
          modelBuilder.Entity<WF40201>()
            .Property(e => e.Workflow_Type_Name)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40201>()
            .Property(e => e.WorkflowRole)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40201>()
            .Property(e => e.TablePhysicalName)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40201>()
            .Property(e => e.FieldPhysicalName)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40202>()
            .Property(e => e.Workflow_Type_Name)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40202>()
            .Property(e => e.RSRCID)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40202>()
            .Property(e => e.TablePhysicalName)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40202>()
            .Property(e => e.FieldPhysicalName)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40202>()
            .Property(e => e.FieldName)
            .IsFixedLength()
            .IsUnicode(false);

          // EmailMessageID is also configured in WF100003 and WFI10003, with the same fixed-length
          // non-Unicode typing in all three entities.
          modelBuilder.Entity<WF40400>()
            .Property(e => e.Workflow_Type_Name)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40400>()
            .Property(e => e.Workflow_Name)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40400>()
            .Property(e => e.EmailMessageID)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40400>()
            .Property(e => e.Workflow_Notification_CC)
            .IsFixedLength()
            .IsUnicode(false);

          // DomainUserName and ADDisplayName below share this mapping with the matching columns of
          // WF40510, and ADDisplayName also with those of WF40200 and WFI10005.
          modelBuilder.Entity<WF40500>()
            .Property(e => e.UsersListGuid)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40500>()
            .Property(e => e.DomainUserName)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40500>()
            .Property(e => e.ADDisplayName)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40510>()
            .Property(e => e.UsersListGuid)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40510>()
            .Property(e => e.Workflow_Type_Name)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40510>()
            .Property(e => e.DomainUserName)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF40510>()
            .Property(e => e.ADDisplayName)
            .IsFixedLength()
            .IsUnicode(false);

          // RTGRSBIN is the only decimal configured on WF70500. It follows the same
          // 14-digits-before, 5-after limit as the other decimal(19,5) columns.
          modelBuilder.Entity<WF70500>()
            .Property(e => e.RTGRSBIN)
            .HasPrecision(19, 5);

          modelBuilder.Entity<WF70500>()
            .Property(e => e.FILEXPNM)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF70500>()
            .Property(e => e.FINRPTNM)
            .IsFixedLength()
            .IsUnicode(false);

          // The ten Start and End properties that follow form five pairs, and both members of each
          // pair are given the same char, non-Unicode typing. A range test between a Start and an
          // End value therefore compares columns of the same kind.
          modelBuilder.Entity<WF70500>()
            .Property(e => e.StartWorkflowType)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF70500>()
            .Property(e => e.EndWorkflowType)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF70500>()
            .Property(e => e.StartWorkflowManager)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF70500>()
            .Property(e => e.EndWorkflowManager)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF70500>()
            .Property(e => e.StartWorkflowApprover)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF70500>()
            .Property(e => e.EndWorkflowApprover)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF70500>()
            .Property(e => e.StartWFUserManager)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF70500>()
            .Property(e => e.EndWFUserManager)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF70500>()
            .Property(e => e.StartWFUserApprover)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WF70500>()
            .Property(e => e.EndWFUserApprover)
            .IsFixedLength()
            .IsUnicode(false);

          // WFI10002 configures every property that WF100002 configures, with the same facets,
          // including NOTEINDX at decimal(19,5). It adds instance, originator, table, drill-down
          // and key columns on top. Copying a WF100002 row's values into WFI10002 therefore
          // changes no column typing.
          modelBuilder.Entity<WFI10002>()
            .Property(e => e.WorkflowInstanceID)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10002>()
            .Property(e => e.Workflow_Name)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10002>()
            .Property(e => e.WfBusObjKey)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10002>()
            .Property(e => e.Workflow_Description)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10002>()
            .Property(e => e.Workflow_Type_Name)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10002>()
            .Property(e => e.Workflow_Originator)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10002>()
            .Property(e => e.WF_Alt_FinalApprover)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10002>()
            .Property(e => e.Workflow_Delegate_To)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10002>()
            .Property(e => e.TBLPHYSNM)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10002>()
            .Property(e => e.Document_Drill_Down)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10002>()
            .Property(e => e.NOTEINDX)
            .HasPrecision(19, 5);

          modelBuilder.Entity<WFI10002>()
            .Property(e => e.BusObjKey)
            .IsFixedLength()
            .IsUnicode(false);

          // Workflow_Where_Clause stays variable-length, so the text read back carries no padding
          // added by the server.
          modelBuilder.Entity<WFI10002>()
            .Property(e => e.Workflow_Where_Clause)
            .IsUnicode(false);

          // WFI10003 configures every property that WF100003 configures, with the same facets. It
          // adds only WorkflowStepInstanceID and WorkflowInstanceID.
          modelBuilder.Entity<WFI10003>()
            .Property(e => e.WorkflowStepInstanceID)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10003>()
            .Property(e => e.Workflow_Step_Name)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10003>()
            .Property(e => e.WorkflowInstanceID)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10003>()
            .Property(e => e.Workflow_Name)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10003>()
            .Property(e => e.WF_Step_Description)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10003>()
            .Property(e => e.Workflow_Step_Conditions)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10003>()
            .Property(e => e.WF_Step_Predecessor)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10003>()
            .Property(e => e.Workflow_Step_Assign_To)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10003>()
            .Property(e => e.EmailMessageID)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10003>()
            .Property(e => e.NOTEINDX)
            .HasPrecision(19, 5);

          // WorkflowTaskAssignedTo appears here and in WFI10005, with the same fixed-length
          // non-Unicode mapping in both.
          modelBuilder.Entity<WFI10004>()
            .Property(e => e.WorkflowInstanceID)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10004>()
            .Property(e => e.WorkflowStepInstanceID)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10004>()
            .Property(e => e.WorkflowTaskAssignedTo)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10004>()
            .Property(e => e.Workflow_Step_Name)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10004>()
            .Property(e => e.Workflow_Name)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10004>()
            .Property(e => e.WF_Step_Description)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10004>()
            .Property(e => e.WF_Step_Predecessor)
            .IsFixedLength()
            .IsUnicode(false);

          // WFI10005 combines user, step-instance, user-list and contact columns. Each of them is
          // mapped with the same char typing used by the same-named column in the other entities.
          modelBuilder.Entity<WFI10005>()
            .Property(e => e.Workflow_User)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10005>()
            .Property(e => e.WorkflowStepInstanceID)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10005>()
            .Property(e => e.UsersListGuid)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10005>()
            .Property(e => e.WorkflowTaskAssignedTo)
            .IsFixedLength()
            .IsUnicode(false);

          modelBuilder.Entity<WFI10005>()
            .Property(e => e.EMail)
            .IsFixedLength()
            .IsUnicode(false);

          // This is the last fluent setting. The method declares no keys, relationships or table
          // names, so those come from EF conventions and the entity classes themselves.
          modelBuilder.Entity<WFI10005>()
            .Property(e => e.ADDisplayName)
            .IsFixedLength()
            .IsUnicode(false);
        }
    }
}
