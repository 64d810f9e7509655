/*
 * Plain data class of shop status values, mostly strings, with disk space as a double, a
 * one-character flag, and the last software version as an int with a nullable update date.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class clActualizationShopInfos
    {
        public string AdministracaoLocal { get; set; }
        public string Atendimento { get; set; }
        public string BddName { get; set; }
        public double EspaceDisk { get; set; }
        /// <summary>
        /// A char, so the flag holds a single character rather than a bool.
        /// </summary>
        public char IsActualVersion { get; set; }
        public string LogMDB { get; set; }
        public string OSversion { get; set; }
        public string PontoColtedados { get; set; }
        public string RecoveryModel { get; set; }
        public string SQLversion { get; set; }
        public DateTime? SoftwareLastUpdateDate { get; set; }
        public int SoftwareLastVersion { get; set; }
        public string VersionSynchro { get; set; }
        public string databaseSize { get; set; }
        public string frameWorkVersion { get; set; }
        public string versaoBdLoja { get; set; }
    }
}
