/*
 * Stores company images in two places. Each Save method first sends the bytes to the
 * StoreImageInCompanyImage procedure through UploadImageAsync, then writes the same bytes to a
 * fixed file under the program's base directory. The static path helpers build those locations as
 * BaseDirectory\Documents\Images\<name>.jpeg; for example, a base of C:\App\ gives
 * C:\App\Documents\Images\Logo.jpeg. The @Parameter value picks the image slot: 1 letterhead, 3
 * prepared-by sign, 4 authorized sign, 5 logo. Failures do not throw to callers, because each
 * public async method catches them and returns false.
 */
using System;
using System.Data;
using DAL.Entities;
using DAL.Models;
using System.Threading.Tasks;
using System.IO;
using System.Data.SqlClient;

namespace DAL
{
    class SystemConfigurationRepository : BaseRepository
    {
        public SystemConfigurationRepository(DbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// AppDomain.CurrentDomain.BaseDirectory is the directory the application was loaded from,
        /// not the current working directory.
        /// </summary>
        private static string GetExecutionDirectoryPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        private static string GetDocumentDirectoryPathOfExecutionDirectory()
        {
            return Path.Combine(GetExecutionDirectoryPath(), "Documents");
        }

        private static string GetImageDirectoryPathOfExecutionDirectory()
        {
            return Path.Combine(GetDocumentDirectoryPathOfExecutionDirectory(), "Images");
        }

        /// <summary>
        /// The method is static, so callers can get the image path without a repository instance.
        /// The path is the same for every entity id.
        /// </summary>
        public static string GetLetterHeadImagePath()
        {
            return Path.Combine(GetImageDirectoryPathOfExecutionDirectory(), "LetterHead.jpeg");
        }

        public static string GetClientCompanyLogoImagePath()
        {
            return Path.Combine(GetImageDirectoryPathOfExecutionDirectory(), "Logo.jpeg");
        }

        public static string GetTCPreparedBySignImagePath()
        {
            return Path.Combine(GetImageDirectoryPathOfExecutionDirectory(), "PreparedBySign.jpeg");
        }

        public static string GetTCAuthorizedSignImagePath()
        {
            return Path.Combine(GetImageDirectoryPathOfExecutionDirectory(), "AuthorizedSign.jpeg");
        }

        /// <summary>
        /// Opens its own SqlConnection using the connection string taken from dbContext, rather
        /// than going through dbContext's helper methods. It returns true only after
        /// ExecuteNonQueryAsync completes without an exception.
        /// </summary>
        public async Task<bool> UploadImageAsync(int parameter, int entityId, byte[] imageBytes, string imageType, string fileName)
        {
            bool response = false;
            try
            {
                using (SqlConnection con = new SqlConnection())
                {
                con.ConnectionString = dbContext.GetConnection().ConnectionString;
                SqlDataAdapter da = new SqlDataAdapter();
                DataTable dt = new DataTable();
                SqlCommand cmd = new SqlCommand();
                con.Open();
                cmd.Connection = con;
                cmd.CommandText = "StoreImageInCompanyImage";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // AddWithValue infers each SQL parameter type from the .NET value, so the byte
                // array becomes a binary parameter and the ints and string map to their usual
                // types.
                cmd.Parameters.AddWithValue("@Parameter", parameter);
                cmd.Parameters.AddWithValue("@Picture", imageBytes);
                cmd.Parameters.AddWithValue("@ImageType", imageType);
                cmd.Parameters.AddWithValue("@EntityID", entityId);
                await cmd.ExecuteNonQueryAsync();
                cmd.Parameters.Clear();
                con.Close();

                response = true;
                }
            }
            catch
            {
                // Any exception, whether from opening the connection or running the procedure, is
                // swallowed and turned into false.
                response = false;
            }
            return response;
        }

        public async Task<bool> SaveLetterHeadImageAsync(int entityId, byte[] imageBytes, string imageType, string fileName)
        {
            bool response = false;
            try
            {
                // Selector 1 marks the letterhead slot in the database call.
                int parameter = 1;
                //store it in db
                if (!await UploadImageAsync(parameter, entityId, imageBytes, imageType, fileName))
                    return false;

                //store it in local directory
                string letterHeadPath = GetLetterHeadImagePath();
                // The database write happens first, so if it fails the file on disk is left as it
                // was. If the file write fails afterwards, the database change has already been
                // made and the method still returns false.
                if (File.Exists(letterHeadPath))
                    File.Delete(letterHeadPath);

                // FileMode.Create with FileShare.None and async I/O (4096-byte buffer) replaces
                // the file and blocks other opens while it is written. If the Images folder does
                // not exist, the open throws and the catch returns false.
                using (FileStream fs = new FileStream(letterHeadPath, FileMode.Create, FileAccess.Write,
                            FileShare.None, 4096, true))
                {
                    // response becomes true only after the whole array has been written.
                    await fs.WriteAsync(imageBytes, 0, imageBytes.Length);
                    response = true;
                }
            }
            catch
            {
                response = false;
            }
            return response;
        }

        public async Task<bool> SaveLogoImageAsync(int entityId, byte[] imageBytes, string imageType, string fileName)
        {
            bool response = false;
            try
            {
                // Selector 5 is the logo slot. The rest follows SaveLetterHeadImageAsync, with the
                // file going to GetClientCompanyLogoImagePath.
                int parameter = 5;
                //store it in db
                if (!await UploadImageAsync(parameter, entityId, imageBytes, imageType, fileName))
                    return false;

                //store it in local directory
                string filePath = GetClientCompanyLogoImagePath();
                if (File.Exists(filePath))
                    File.Delete(filePath);

                using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write,
                            FileShare.None, 4096, true))
                {
                    await fs.WriteAsync(imageBytes, 0, imageBytes.Length);
                    response = true;
                }
            }
            catch
            {
                response = false;
            }
            return response;
        }
    
        public async Task<bool> SaveTCPreparedBySignImageAsync(int entityId, byte[] imageBytes, string imageType, string fileName)
        {
            bool response = false;
            try
            {
                // Selector 3 is the prepared-by sign slot, and the file goes to
                // PreparedBySign.jpeg.
                int parameter = 3;
                //store it in db
                if (!await UploadImageAsync(parameter, entityId, imageBytes, imageType, fileName))
                    return false;

                //store it in local directory
                string filePath = GetTCPreparedBySignImagePath();
                if (File.Exists(filePath))
                    File.Delete(filePath);

                using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write,
                            FileShare.None, 4096, true))
                {
                    await fs.WriteAsync(imageBytes, 0, imageBytes.Length);
                    response = true;
                }
            }
            catch
            {
                response = false;
            }
            return response;
        }

        public async Task<bool> SaveTCAuthorizedSignImageAsync(int entityId, byte[] imageBytes, string imageType, string fileName)
        {
            bool response = false;
            try
            {
                // Selector 4 is the authorized sign slot, and the file goes to
                // AuthorizedSign.jpeg.
                int parameter = 4;
                //store it in db
                if (!await UploadImageAsync(parameter, entityId, imageBytes, imageType, fileName))
                    return false;

                //store it in local directory
                string filePath = GetTCAuthorizedSignImagePath();
                if (File.Exists(filePath))
                    File.Delete(filePath);

                using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write,
                            FileShare.None, 4096, true))
                {
                    await fs.WriteAsync(imageBytes, 0, imageBytes.Length);
                    response = true;
                }
            }
            catch
            {
                response = false;
            }
            return response;
        }

    }
}
