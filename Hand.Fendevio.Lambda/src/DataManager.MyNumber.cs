using System.Collections.Generic;
using Hand.Fendevio.FendevioCipher;
using Hand.Fendevio.MyNumberAPI;

namespace Hand.Fendevio.Lambda
{
    public partial class DataManager
    {
        private CipherDataManager cipherD;

        /// <summary>The data set's individual numbers; their fields (X_Cloud, ...) are this data set's.</summary>
        public CipherDataManager CipherD
        {
            get { return cipherD; }
            set
            {
                cipherD = value;
                if (value != null) value.SetOwner(this);
            }
        }

        /// <summary>The data set's link to the My Number cloud service.</summary>
        public LinkDataManager LinkD { get; set; }

        /// <summary>
        /// Numbers exchanged with the cloud: after an upload, local ID → [cloud ID]; after a download, cloud ID →
        /// [number, delete date, name].
        /// </summary>
        public Dictionary<string, string[]> myHash { get; set; } = new Dictionary<string, string[]>();

        /// <summary>Persons the signed-in account may not see: [form name, name, cloud ID].</summary>
        public List<string[]> ListAuthorityErr { get; set; } = new List<string[]>();

        /// <summary>Persons whose birth date the cloud does not take: [name, era date].</summary>
        public List<string[]> ListBirthErr { get; set; } = new List<string[]>();

        /// <summary>Persons of a printed form whose number the cloud does not hold: [form name, name, cloud ID].</summary>
        public List<string[]> ListNotExistMynumber { get; set; } = new List<string[]>();

        /// <summary>Whether the caution about the cloud account's access authority is shown.</summary>
        public bool IsCautionAccessAuthority { get; set; } = true;

        /// <summary>Whether the caution before printing numbers kept in the cloud is shown.</summary>
        public bool IsCautionCloudPrint { get; set; } = true;

        /// <summary>Whether the caution before previewing numbers kept in the cloud is shown.</summary>
        public bool IsCautionCloudPrintPreview { get; set; } = true;

        /// <summary>Whether the caution before previewing a form with numbers is shown.</summary>
        public bool IsCautionMynumberPreview { get; set; } = true;

        /// <summary>Whether the second caution (the form's own note) before previewing is shown.</summary>
        public bool IsCautionMynumberPreview2 { get; set; } = true;

        /// <summary>Whether the caution before printing a form with numbers is shown.</summary>
        public bool IsCautionMynumberPrint { get; set; } = true;

        /// <summary>Whether the second caution (the form's own note) before printing is shown.</summary>
        public bool IsCautionMynumberPrint2 { get; set; } = true;

        /// <summary>Whether the cloud holds numbers of this data set.</summary>
        public bool IsExistCloudData { get; set; }

        /// <summary>Whether the last upload went over the account's limit.</summary>
        public bool IsOverUploadData { get; set; }
    }
}
