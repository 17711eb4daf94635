using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.FendevioCipher
{
    /// <summary>
    /// The individual numbers (My Number) of a data set, kept encrypted in a file of their own: AES-256 with a
    /// key derived from the user's password (PBKDF2), and an HMAC that tells a wrong password.
    /// </summary>
    public partial class CipherDataManager : Component
    {
        /// <summary>The message of the exception Open throws for a wrong password.</summary>
        public const string PasswordMismatch = "パスワードが一致しません";

        private static readonly byte[] Magic = Encoding.ASCII.GetBytes("FDCM1");
        private const int Iterations = 20000;
        private const int SaltSize = 16;
        private const int MacSize = 32;

        private string password = "";
        private DataManager owner;
        private DataManager ownFields;

        public CipherDataManager()
        {
            DataTable table = T.Tables.Add("NUMBER1");
            // mynumber is the fifth column: FormMain reads it as row[4].
            foreach (string name in new[] { "data_id", "mynumber_id", "mynumber_id_cloud", "name", "mynumber", "tablename", "delete_date", "memo", "bikou" })
            {
                table.Columns.Add(name, typeof(string)).DefaultValue = "";
            }
            table.RowChanged += (s, e) => Modified = true;
            table.RowDeleted += (s, e) => Modified = true;
            table.TableCleared += (s, e) => Modified = true;
        }

        public DataSet T { get; } = new DataSet("T");

        /// <summary>A field of the data set the numbers belong to (e.g. X_Cloud).</summary>
        public DataItem this[string fieldName]
        {
            get { return (owner ?? (ownFields ?? (ownFields = new DataManager())))[fieldName]; }
        }

        public object DataFile { get; set; }

        /// <summary>The file last opened or saved.</summary>
        public string FilePath { get; set; } = "";

        public string FileVersion { get; set; } = "";

        public bool IsInUse { get; set; }

        public bool IsKanriTool { get; set; }

        /// <summary>Numbers opened read-only are not saved.</summary>
        public bool IsReadOnly { get; set; }

        /// <summary>Whether NUMBER1 changed since it was opened or saved.</summary>
        public bool Modified { get; set; }

        public ProductType Procuct { get; set; }

        public Win32ErrorCode ReadOnlyErrorMode { get; set; }

        /// <summary>Links the numbers to their data set (DataManager.CipherD does it).</summary>
        internal void SetOwner(DataManager dm)
        {
            owner = dm;
        }

        /// <summary>The extension of a product's number files.</summary>
        public string GetFileExtension(ProductType product)
        {
            return string.Format(".mn{0:00}", (int)product);
        }

        /// <summary>
        /// The number file of a data set: its ID and the extension of its product (the data set's Product once
        /// linked, else Procuct), in the My Number folder.
        /// </summary>
        public string GetFilePath(string dataId)
        {
            ProductType product = owner != null ? owner.Product : Procuct;
            return Path.Combine(MynumberConfigManager.GetInstance().Setting.DataDirectory, dataId + GetFileExtension(product));
        }

        /// <summary>The password in use; "" until a file was opened or a password set.</summary>
        public string GetPassword()
        {
            return password;
        }

        /// <summary>The password the next Save encrypts with.</summary>
        public void SetPassword(string newPassword)
        {
            password = newPassword ?? "";
        }

        /// <summary>Whether the password opens the file.</summary>
        public static bool CheckPassword(string path, string password)
        {
            byte[] data = File.ReadAllBytes(path);
            byte[] aesKey, macKey;
            return Verify(data, password, out aesKey, out macKey);
        }

        /// <summary>Reads the numbers of the file; a wrong password throws LambdaException(PasswordMismatch).</summary>
        public void Open(string path, string password)
        {
            byte[] data = File.ReadAllBytes(path);
            byte[] aesKey, macKey;
            if (!Verify(data, password, out aesKey, out macKey)) throw new LambdaException(PasswordMismatch);
            int offset = Magic.Length + SaltSize;
            using (Aes aes = Aes.Create())
            {
                aes.Key = aesKey;
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, offset, iv, 0, iv.Length);
                aes.IV = iv;
                offset += iv.Length;
                byte[] plain;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    plain = decryptor.TransformFinalBlock(data, offset, data.Length - offset - MacSize);
                }
                T.Clear();
                using (var stream = new MemoryStream(plain))
                {
                    T.ReadXml(stream, XmlReadMode.IgnoreSchema);
                }
            }
            T.AcceptChanges();
            this.password = password;
            FilePath = path;
            Modified = false;
        }

        /// <summary>Writes the numbers to FilePath encrypted with the password in use.</summary>
        public void Save()
        {
            Save(FilePath);
        }

        /// <summary>Writes the numbers to the file encrypted with the password in use.</summary>
        public void Save(string path)
        {
            if (IsReadOnly) throw new LambdaException("読み取り専用のため保存できません");
            if (password == "") throw new LambdaException("パスワードが設定されていません");
            byte[] plain;
            using (var stream = new MemoryStream())
            {
                T.WriteXml(stream, XmlWriteMode.IgnoreSchema);
                plain = stream.ToArray();
            }
            byte[] salt = new byte[SaltSize];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
            }
            byte[] aesKey, macKey;
            DeriveKeys(password, salt, out aesKey, out macKey);
            using (var output = new MemoryStream())
            using (Aes aes = Aes.Create())
            {
                aes.Key = aesKey;
                aes.GenerateIV();
                output.Write(Magic, 0, Magic.Length);
                output.Write(salt, 0, salt.Length);
                output.Write(aes.IV, 0, aes.IV.Length);
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                    output.Write(cipher, 0, cipher.Length);
                }
                using (var hmac = new HMACSHA256(macKey))
                {
                    byte[] mac = hmac.ComputeHash(output.GetBuffer(), 0, (int)output.Length);
                    output.Write(mac, 0, mac.Length);
                }
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                File.WriteAllBytes(path, output.ToArray());
            }
            T.AcceptChanges();
            FilePath = path;
            Modified = false;
        }

        /// <summary>Encrypts the file again with a new password, after checking the old one.</summary>
        public void ChangePassword(string oldPassword, string newPassword)
        {
            if (oldPassword != password) throw new LambdaException(PasswordMismatch);
            password = newPassword ?? "";
            Save();
        }

        /// <summary>Forgets the numbers and the password (a data set closed or another one opened).</summary>
        public void Close()
        {
            T.Clear();
            T.AcceptChanges();
            password = "";
            FilePath = "";
            Modified = false;
        }

        private static bool Verify(byte[] data, string password, out byte[] aesKey, out byte[] macKey)
        {
            aesKey = macKey = null;
            if (data.Length < Magic.Length + SaltSize + 16 + MacSize) return false;
            for (int i = 0; i < Magic.Length; i++)
            {
                if (data[i] != Magic[i]) return false;
            }
            byte[] salt = new byte[SaltSize];
            Array.Copy(data, Magic.Length, salt, 0, SaltSize);
            DeriveKeys(password ?? "", salt, out aesKey, out macKey);
            byte[] mac;
            using (var hmac = new HMACSHA256(macKey))
            {
                mac = hmac.ComputeHash(data, 0, data.Length - MacSize);
            }
            int diff = 0;
            for (int i = 0; i < MacSize; i++)
            {
                diff |= mac[i] ^ data[data.Length - MacSize + i];
            }
            return diff == 0;
        }

        private static void DeriveKeys(string password, byte[] salt, out byte[] aesKey, out byte[] macKey)
        {
            using (var pbkdf2 = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(password), salt, Iterations, HashAlgorithmName.SHA256))
            {
                aesKey = pbkdf2.GetBytes(32);
                macKey = pbkdf2.GetBytes(32);
            }
        }
    }
}
