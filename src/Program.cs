/*
 * Deletes one fixed configuration file under ProgramData if it exists, after first demanding full
 * access to it. It prints a console line on success or for each kind of failure and returns 0 in
 * every case.
 */
using System;
using System.IO;
using System.Security;
using System.Security.Permissions;

namespace XLRCleanup
{
    class Program
    {
        static int Main(string[] args)
        {
            string fileToRemove = "C:\\\\ProgramData\\\\Accelerometer.dll.config";

            try
            {
                FileInfo fileInfo = new FileInfo(fileToRemove);

                // A missing file is not an error, so nothing is printed.
                if (fileInfo.Exists)
                {
                    var fileIoPermission = new FileIOPermission(FileIOPermissionAccess.AllAccess, fileToRemove);
                    // If access isn't granted, Demand throws SecurityException before Delete runs.
                    fileIoPermission.Demand();

                    fileInfo.Delete();
                    Console.WriteLine("XLRCleanup - successfully deleted " + fileToRemove);
                }
            }
            catch (SecurityException se)
            {
                Console.WriteLine("XLRCleanup - Failed to request I/o permission - Can't delete the file: " + fileToRemove + " - exception: " + se.Message);
            }
            catch (UnauthorizedAccessException uae)
            {
                Console.WriteLine("Unauthorized Accelerometer.dll.config file removal - exception: " + uae.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine("XLRCleanup - not deleted: " + fileToRemove + " - exception: " + e.Message);
            }
            // Failures show only on the console, never in the exit code.
            return 0;
        }
    }
}
