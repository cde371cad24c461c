/*
 * Calls the native camera, string and image code through Module1 with raw pointers, so every test
 * is unsafe and frees what it creates. Memory from Module1.@new goes back through Module1.delete,
 * and systems, cameras and images through their own destroy or delete calls in finally blocks.
 * Several checks read or write a native object's fields at fixed byte offsets or through its first
 * int, so they depend on the exact layout of those objects. The camera system is created either
 * with a Logging instance, whose log file some tests then read, or with null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Velsalor.Device.Camera;
using Velsalor.Drive;
using Xunit;

namespace Velsalor.Tests
{
    public unsafe class NativeTests
    {
        /// <summary>
        /// Only a path is built here. The tests pass it to Logging and later delete it recursively,
        /// which throws if it doesn't exist, so they rely on the logger creating it.
        /// </summary>
        private static string TempFolder()
        {
            return Path.Combine(Path.GetTempPath(), "velsalor-native-" + Guid.NewGuid().ToString("N"));
        }

        private static sbyte* Ansi(string text)
        {
            // One byte more than the text's length is allocated. Each character is narrowed to its
            // low byte by the unchecked cast, and the caller gives the buffer back with
            // Module1.delete.
            sbyte* chars = (sbyte*)Module1.@new((uint)text.Length + 1u);
            for (int i = 0; i < text.Length; i++)
                chars[i] = (sbyte)text[i];
            return chars;
        }

        [Fact]
        public void StringLongerThanItsInlineBufferIsStoredCopiedAndReadBack()
        {
            string text = "Firebird Quad CXP-6 configuration file name";
            sbyte* chars = Ansi(text);
            std.VectorProxy* original = (std.VectorProxy*)Module1.@new(24u);
            std.VectorProxy* copy = (std.VectorProxy*)Module1.@new(24u);
            Module1.AssignCString(original, chars);
            std.VectorProxy.InitializeFrom(copy, original);
            // The original is released before any check. The copy can only pass if it holds
            // characters of its own rather than sharing the original's buffer.
            std.VectorProxy.Release(original);

            Assert.Equal((uint)text.Length, Module1.GetStringLength(copy));
            Assert.True(Module1.EqualsCString(copy, chars));
            // The characters are on the heap, reached through the pointer kept in the first int.
            Assert.True(Module1.IsInternalPointer(copy, (sbyte*)*(int*)copy + text.Length - 1));
            // The caller's buffer isn't inside the copy, so assigning copied the characters rather
            // than keeping the pointer.
            Assert.False(Module1.IsInternalPointer(copy, chars));
            std.VectorProxy.Release(copy);
            Module1.delete(chars);
        }

        [Fact]
        public void WideStringLongerThanItsInlineBufferIsStoredMovedAndReadBack()
        {
            string text = "Camrecord Sprinter 1900 series";
            std.bq* original = (std.bq*)Module1.@new(24u);
            std.bq* moved = (std.bq*)Module1.@new(24u);
            Module1.MarshalString(text, original);
            Module1.MoveString(moved, original);

            std.bh begin, end;
            // Each iterator holds a character pointer in its first int. Their difference is the
            // length, so the string rebuilt from them must equal the text.
            Module1.StringBegin(moved, &begin);
            Module1.StringEnd(moved, &end);
            char* first = (char*)*(int*)&begin;
            char* last = (char*)*(int*)&end;
            Assert.Equal(text, new string(first, 0, (int)(last - first)));
            fixed (char* chars = text)
                Assert.Equal(0, Module1.CompareString(moved, chars));
            // The source gave its buffer away and is empty.
            Assert.Equal(0, *(int*)((byte*)original + 16));
            Module1.WStringTidy(moved, true, 0u);
            Module1.WStringTidy(original, true, 0u);
        }

        [Fact]
        public void CameraVectorHoldsSeveralCamerasAndGrowsForAnElementOfItsOwn()
        {
            CamSystem* system = Module1.CreateCamSystem(null);
            try
            {
                Camera1900* sprinter = Module1.CreateCamera1900("Sprinter-2");
                Camera1900* runner = Module1.CreateCamera1900("Runner-25");
                CameraBase* cr = Module1.CreateCameraBase("CR3000");
                std.fy* cameras = null;
                // GetCameras writes the address of the system's own camera vector. The pushes
                // below therefore change what GetCameraCount and GetCamera report.
                Module1.GetCameras(system, &cameras);
                CameraBase* camera = (CameraBase*)sprinter;
                // PushBackCamera takes the address of a pointer and stores the pointer found
                // there, so one local can be reused for each push.
                Module1.PushBackCamera(cameras, &camera);
                camera = (CameraBase*)runner;
                Module1.PushBackCamera(cameras, &camera);
                camera = cr;
                Module1.PushBackCamera(cameras, &camera);
                // The vector is full; pushing its own first element makes it move its storage.
                Module1.PushBackCamera(cameras, (CameraBase**)*(int*)cameras);

                Assert.Equal(4, Module1.GetCameraCount(system));
                Assert.True(Module1.GetCamera(system, 0) == (CameraBase*)sprinter);
                Assert.True(Module1.GetCamera(system, 1) == (CameraBase*)runner);
                // Entry 3 being the first camera shows the pushed value survived the vector moving
                // its storage.
                Assert.True(Module1.GetCamera(system, 3) == (CameraBase*)sprinter);
                Assert.Equal("CR3000", Module1.GetRootedString((fn*)((byte*)Module1.GetCamera(system, 2) + 128)));
                // The fourth entry is a second reference, not a camera of its own.
                *(int*)((byte*)cameras + 4) -= 4;
            }
            finally
            {
                Module1.DestroyCamSystem(system);
            }
        }

        [Fact]
        public void CamSystemKeepsItsProjectsDrivesAndLogger()
        {
            string folder = TempFolder();
            using (Velsalor.Application.Logging logger = new Velsalor.Application.Logging(folder, "native.log"))
            {
                CamSystem* system = Module1.CreateCamSystem(logger);
                try
                {
                    Project.Project project = new Project.Project();
                    Assert.Equal(0, Module1.OpenProject(system, project));
                    int count = 0;
                    Module1.GetProjectCount(system, &count);
                    Project.Project found = null;
                    Assert.Equal(0, Module1.GetProject(system, 0, ref found));
                    // drives starts at 7, so reading 0 afterwards shows GetDriveCount wrote it.
                    uint drives = 7;
                    List<SSDBase> driveList = null;

                    Assert.Same(logger, Module1.GetLogging((gd*)((byte*)system + 32)));
                    Assert.Equal(1, count);
                    Assert.Same(project, found);
                    Assert.Same(project, Module1.GetCurrentProject((gb*)((byte*)system + 20)));
                    Assert.Equal(0, Module1.GetDriveCount(system, ref drives));
                    Assert.Equal(0u, drives);
                    Assert.Equal(0, Module1.GetDrives(system, ref driveList));
                    // GetDrives hands back the system's own list, the same instance read through
                    // the field.
                    Assert.Same(Module1.GetDriveList((gc*)((byte*)system + 24)), driveList);

                    Module1.RemoveProject(system, project);
                    Module1.GetProjectCount(system, &count);
                    Assert.Equal(0, count);
                    Assert.Null(Module1.GetCurrentProject((gb*)((byte*)system + 20)));
                    // Once the only project is removed, index 0 is out of range and GetProject
                    // returns -1.
                    Assert.Equal(-1, Module1.GetProject(system, 0, ref found));
                }
                finally
                {
                    Module1.DestroyCamSystem(system);
                }
            }
            Directory.Delete(folder, true);
        }

        // Written where the program looks: its path has backslashes, which MONO_IOMAP maps.
        private static string WriteFpnFile(CamSystem* system, string serial, int columns, int rows, int values)
        {
            string path = Module1.GetFpnFilePath(system, serial).Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The file holds the column count, the row count, then values Int32 numbers 100, 101,
            // …, all little-endian as BinaryWriter writes them. values needn't equal columns ×
            // rows, so a file shorter than its header says can be written.
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(columns);
                writer.Write(rows);
                for (int i = 0; i < values; i++)
                    writer.Write(100 + i);
            }
            return path;
        }

        [Fact]
        public void FpnDataIsLoadedFromItsFileAndAMissingFileIsReported()
        {
            string folder = TempFolder();
            string serial = "FPN" + Guid.NewGuid().ToString("N");
            using (Velsalor.Application.Logging logger = new Velsalor.Application.Logging(folder, "native.log"))
            {
                // INFO level is set so the message about the absent file reaches the log that is
                // read at the end.
                logger.Level = Velsalor.Logging.LogLevel.INFO;
                CamSystem* system = Module1.CreateCamSystem(logger);
                string path = WriteFpnFile(system, serial, 3, 2, 6);
                try
                {
                    int[] data = null;
                    int columns = 0, rows = 0;
                    // 3 × 2 = 6 values were written, so the whole file loads and the data come
                    // back in file order.
                    Assert.True(Module1.LoadFpnData(system, serial, ref data, ref columns, ref rows));
                    Assert.Equal(new[] { 100, 101, 102, 103, 104, 105 }, data);
                    Assert.Equal(3, columns);
                    Assert.Equal(2, rows);

                    Assert.False(Module1.LoadFpnData(system, serial + "X", ref data, ref columns, ref rows));
                    Assert.Null(data);
                    // For a file that doesn't exist, only data is cleared and columns keeps 3 from
                    // the earlier load. A short file, by contrast, resets columns to 0.
                    Assert.Equal(3, columns);
                }
                finally
                {
                    Module1.DestroyCamSystem(system);
                    File.Delete(path);
                }
            }
            string log;
            // ReadWrite sharing lets the log open even if a handle on the file is still held.
            using (FileStream file = new FileStream(Path.Combine(folder, "native.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader reader = new StreamReader(file))
                log = reader.ReadToEnd();
            Assert.Contains(serial + "X.fpn' doesn't exist.", log);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void FpnFileShorterThanItsHeaderSaysIsAFailedLoad()
        {
            string serial = "FPN" + Guid.NewGuid().ToString("N");
            CamSystem* system = Module1.CreateCamSystem(null);
            // The header announces 4 × 4 = 16 values but only 5 follow, so the load must fail.
            string path = WriteFpnFile(system, serial, 4, 4, 5);
            try
            {
                int[] data = null;
                int columns = 0, rows = 0;
                Assert.False(Module1.LoadFpnData(system, serial, ref data, ref columns, ref rows));
                Assert.Null(data);
                Assert.Equal(0, columns);
            }
            finally
            {
                Module1.DestroyCamSystem(system);
                File.Delete(path);
            }
        }

        [Fact]
        public void ImageMatsAreCreatedReadAndReleased()
        {
            Imaging.Image* image = Module1.CreateImage();
            try
            {
                Module1.InitImage(image, 64, 48, ColorFormat.SENSOR_MONO, ImageFormat.IMAGE_8_BIT, BayerFormat.BAYER_NO);
                cv.Mat* raw = (cv.Mat*)((byte*)image + 340);
                // MatPtr takes row 20, column 10, while GetPixel below takes x = 10, y = 20, so
                // both name the same pixel.
                Module1.MatPtr(raw, 20, 10)[0] = 77;

                Assert.Equal(48, Module1.GetHeight(image));
                Assert.Equal(77, Module1.GetPixel(image, 10, 20));
                // x = 65 lies beyond the 64 columns, and such a read is expected to return 255, as
                // every read is after ReleaseImage.
                Assert.Equal(255, Module1.GetPixel(image, 65, 20));
                Module1.ReleaseImage(image);
                Assert.Equal(-1, Module1.GetHeight(image));
                Assert.Equal(255, Module1.GetPixel(image, 10, 20));
            }
            finally
            {
                Module1.DeleteImage(image);
            }
        }

        [Fact]
        public void SynchronizationGroupIsEmptiedCameraByCameraWhenDeleted()
        {
            CamSystem* system = Module1.CreateCamSystem(null);
            CameraBase* first = Module1.CreateCameraBase("CR3000");
            CameraBase* second = Module1.CreateCameraBase("CR3000");
            try
            {
                Module1.CreateSyncGroup(system, "group");
                // Cameras are added through the managed group object the system hands back, and
                // the native checks on the system see them.
                Device.SynchronizationGroup group = Module1.GetDeviceSyncGroup(system);
                group.Add(first);
                group.Add(second);

                Assert.True(Module1.IsInSyncGroup(system, second));
                Module1.RemoveSyncCamera(system, first);
                Assert.False(Module1.IsInSyncGroup(system, first));
                Assert.Equal(1, group.Count());
                // Deleting the group must also take out the camera still in it and leave the
                // system with no group.
                Module1.DeleteSyncGroup(system);
                Assert.Equal(0u, Module1.HasSyncGroup(system));
            }
            finally
            {
                Module1.DestroyCamera(first);
                Module1.DestroyCamera(second);
                Module1.DestroyCamSystem(system);
            }
        }

        [Fact]
        public void CrCameraKeepsItsBufferCountInItsNativePartAndNeverBelowTwo()
        {
            using (CameraCR camera = new CameraCR())
            {
                camera.SetBufferCount(1u);
                // A count of 1 is raised to 2, the smallest one kept.
                Assert.Equal(2u, camera.GetBufferCount());
                camera.SetBufferCount(5u);
                // The value set through the managed object is read back from its native part, so
                // both sides hold the same count.
                Assert.Equal(5u, Module1.GetBufferCount(camera.Native));
                Assert.True(camera.IsIdle());
            }
        }

        [Fact]
        public void CameraPointerRangeIsCopiedOntoAnOverlappingLaterRange()
        {
            int* slots = (int*)Module1.@new(24u);
            try
            {
                for (int i = 0; i < 5; i++)
                    slots[i] = 0x1000 + i;
                // Moves elements 0..3 up by one, as an insertion at the front does.
                CameraBase** end = Module1.UninitializedMove((CameraBase**)slots, (CameraBase**)(slots + 4), (CameraBase**)(slots + 1), null, null, default(std._Scalar_ptr_iterator_tag));

                // The source slots 0 to 3 and the destination starting at slot 1 overlap. A
                // front-to-back copy would write 0x1000 into every slot, so the expected 0x1000,
                // 0x1000, 0x1001, 0x1002, 0x1003 shows the overlap is handled. The returned end is
                // one past the last slot written.
                Assert.True(end == (CameraBase**)(slots + 5));
                Assert.Equal(new[] { 0x1000, 0x1000, 0x1001, 0x1002, 0x1003 }, new[] { slots[0], slots[1], slots[2], slots[3], slots[4] });
            }
            finally
            {
                Module1.delete(slots);
            }
        }
    }
}
