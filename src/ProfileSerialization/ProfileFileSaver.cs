/*
 * Saves a list of transfer profiles to a file. A binary serializer from the factory turns the list
 * into bytes, and the bytes are then written to a newly created file. Null or empty arguments
 * throw. Any failure after those checks returns false rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using TransferProfiles;
using DSUtilities.Serializer;

namespace ProfileSerialization
{
  internal static class ProfileFileSaver
  {
    internal static bool SaveProfiles(string path, List<ITransferProfile> profiles)
    {
      if (string.IsNullOrEmpty(path))
      {
        // An empty path is reported with ArgumentNullException as well.
        throw new ArgumentNullException("path");
      }
      if (profiles == null)
      {
        throw new ArgumentNullException("profiles");
      }

      FileStream stream = null;
      BinaryWriter writer = null;
      try
      {
        // Serializing happens before the file is created, so a serializer failure leaves an
        // existing file at the path untouched.
        IBinarySerializer<List<ITransferProfile>> serializer = SerializerFactory<List<ITransferProfile>>.Instance.CreateBinarySerializer();
        byte[] data = serializer.Serialize(profiles);

        // File.Create overwrites any existing file, and 2048 is the buffer size.
        stream = File.Create(path, 2048, FileOptions.None);
        writer = new BinaryWriter(stream);

        writer.Write(data);

        return true;
      }
      catch (Exception)
      {
        return false;
      }
      finally
      {
        if (stream != null)
        {
          stream.Close();
          stream.Dispose();
        }

        if (writer != null)
        {
          writer.Close();
          writer.Dispose();
        }
      }
    }
  }
}
