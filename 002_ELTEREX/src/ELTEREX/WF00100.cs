/*
 * Entity Framework entity whose fifteen properties all form one composite key, ordered 0 to 14 by
 * Column(Order): EF identifies a row only by all fifteen values, Find takes them in that order,
 * none may be null, and editing any property of a tracked row makes EF throw once it detects the
 * change, so rows can be read, added or removed but not changed.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ELTEREX
{
   public class WF00100
    {
        /// <summary>
        /// DatabaseGenerated(None) makes EF send the program's value on insert instead of expecting
        /// the database to produce one.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 0)] 
        public Int16 SETUPKEY { get; set; }

        [Key]
        [Column(Order = 1)] 
        public Byte EnableWFNotifService { get; set; }

        /// <summary>
        /// StringLength(81) gives the column's maximum, and EF validation rejects a longer value on
        /// SaveChanges.
        /// </summary>
        [Key]
        [StringLength(81)]
        [Column(Order = 2)] 
        public String Web_Service_Server { get; set; }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 3)] 
        public Int32 Web_Service_Server_Port { get; set; }

        [Key]
        [Column(Order = 4)] 
        public Byte Web_Service_Server_SSL { get; set; }

        [Key]
        [Column(Order = 5)] 
        public Byte Enable_Workflow_Email { get; set; }

        [Key]
        [StringLength(255)]
        [Column(Order = 6)] 
        public String EMail { get; set; }

        [Key]
        [StringLength(81)]
        [Column(Order = 7)] 
        public String DSPLNAME { get; set; }

        [Key]
        [StringLength(81)]
        [Column(Order = 8)] 
        public String SERVERID { get; set; }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 9)] 
        public Int32 Server_Port { get; set; }

        [Key]
        [Column(Order = 10)] 
        public Byte IsSSL { get; set; }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 11)] 
        public Int16 SMTP_Authentication { get; set; }

        [Key]
        [StringLength(85)]
        [Column(Order = 12)] 
        public String SMTP_User { get; set; }

        [Key]
        [StringLength(15)]
        [Column(Order = 13)] 
        public String SMTP_Password { get; set; }

        [Key]
        [Column(Order = 14)] 
        public Int32 DEX_ROW_ID { get; set; }
    }

}
