/*
 * Keeps a project's cameras, camera setups, footages and sync groups in memory and stores them as
 * XML in one folder. The .tvproj file holds the version, the camera settings and the sync groups
 * inline, but lists setups, single footages and footage groups only by name; each of those has its
 * own file under Setups or Footages. Save writes every file to a GUID-named temporary file, copies
 * that over the real name and deletes the temporary, and the methods that add or create setups,
 * cameras and footages call Save at once. Load disposes the current setups, footages and cameras,
 * checks the root element and hands each top-level section to a ParseElement method, which calls
 * the Build methods to read the referenced files; a footage or setup whose file cannot be read is
 * still added but marked not available. Tracking objects inside a footage are linked by Guid only
 * after all of them are read, and every reader steps with Read and IsStartElement over the
 * indented layout that Save writes.
 */
namespace Velsalor.Project
{
	using Velsalor.Device.Camera;
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Xml;
	using Convert = System.Convert;

	/// <summary>
	/// The project disposes what it holds: cameras, setups, footages, groups and sync groups are
	/// disposed when they are deleted, when Load clears the lists, or when the project is disposed.
	/// Objects handed to AddCamera, AddCameraSetup or AddSyncGroup therefore become the project's
	/// to release once they are listed.
	/// </summary>
	public class Project : IDisposable
	{
		// Private member variables

		int m_version_major;

		/// <summary>
		/// Together with m_version_major and m_version_build this forms the three-part version that
		/// Version() joins with dots, Save writes into the Project element, and ParseElementProject
		/// compares file versions against.
		/// </summary>
		int m_version_minor;

		int m_version_build;

		/// <summary>
		/// Base name of the project file, without extension. FullName, Load and Save append .tvproj
		/// to it, and Save and Load do nothing when it is empty.
		/// </summary>
		string m_name;

		/// <summary>
		/// Project folder. The .tvproj file, the Setups folder and the Footages folder all sit
		/// directly in it, and every path in this class joins parts with a backslash.
		/// </summary>
		string m_path;

		bool m_softwareFPN;

		/// <summary>
		/// Created in the constructor and otherwise used only by Dispose; the per-camera parameters
		/// that Save writes come from each ProjectCamera instead.
		/// </summary>
		readonly ProcessingParameter m_processingParameter;

		/// <summary>
		/// Kept in the order of adding or loading. Save writes them in this order, and every lookup
		/// by serial returns the first match.
		/// </summary>
		List<ProjectCamera> m_cameras;

		/// <summary>
		/// Indexes into this list are what GetCameraSetup(int) and Save's setup loop use. Each
		/// entry has its own Setups\&lt;name&gt;.setup file, and the project file lists only the
		/// names.
		/// </summary>
		List<CameraSetup> m_cameraSetups;

		/// <summary>
		/// Indexes here are group indexes, not footage indexes: GetNumberOfFootage and
		/// GetFootageGroup(int) count and address groups, and Save walks this list twice, once for
		/// single footages and once for true groups.
		/// </summary>
		List<FootageGroup> m_footages;

		/// <summary>
		/// Only the first entry is renamed or removed by RenameSyncGroup and DeleteSyncGroup, while
		/// Save and Load handle every entry.
		/// </summary>
		List<SyncGroup> m_syncGroups;

		/// <summary>
		/// An empty project without name or path. Its version is this build's assembly version,
		/// which Save writes and Load compares against.
		/// </summary>
		public Project()
		{
			// Only Major, Minor and Build are kept. The revision part of the assembly version is
			// dropped, so Version() always gives the three parts that ParseElementProject requires
			// when reading a file back.
			Version version = typeof(Project).Assembly.GetName().Version;
			m_version_major = version.Major;
			m_version_minor = version.Minor;
			m_version_build = version.Build;
			m_name = "";
			m_path = "";
			m_processingParameter = new ProcessingParameter();
			m_cameras = new List<ProjectCamera>();
			m_cameraSetups = new List<CameraSetup>();
			m_footages = new List<FootageGroup>();
			m_syncGroups = new List<SyncGroup>();
		}

		/// <summary>
		/// Empties all four lists and disposes each element. Dispose is its only caller. Load
		/// clears only setups, footages and cameras, so this is the one path that also clears sync
		/// groups.
		/// </summary>
		private void Init()
		{
		    this.ClearCameraSetups();
		    this.ClearSequences();
		    this.ClearCameras();
		    this.ClearSymchronizationGroups();
		}

		public String Name()
		{
			return m_name;
		}

		/// <summary>
		/// Only the stored name changes: no file is renamed, and the next Save or Load uses the new
		/// name for the .tvproj file.
		/// </summary>
		public void Name(String name)
		{
			m_name = name;
		}

		public String Path()
		{
			return m_path;
		}

		/// <summary>
		/// Changing the folder moves nothing on disk. Every path built afterwards, for setups,
		/// footages and the project file, starts from the new value.
		/// </summary>
		public void Path(String path)
		{
			m_path = path;
		}

		/// <summary>
		/// Builds the same path that Load and Save use; a path D:\proj with name run gives
		/// D:\proj\run.tvproj.
		/// </summary>
		public String FullName()
		{
			return m_path + "\\" + m_name + ".tvproj";
		}

		/// <summary>
		/// Finds the first camera whose Serial() compares equal with String.CompareTo, which
		/// compares culture-sensitively, and sets its flag. An unknown serial or an empty list
		/// changes nothing. Only memory changes here, and Save writes the flag into the camera's
		/// ProjectSettings. The U1 marshalling makes the bool one byte for native callers.
		/// </summary>
		public void SoftwareFPN(String serial, [MarshalAs(UnmanagedType.U1)] bool enable)
		{
			ProjectCamera camera;
			int i;

			i = 0;
			if(0 != m_cameras.Count)
			{
				do
				{
					camera = m_cameras[i];
					if(0 == camera.Serial().CompareTo(serial))
					{
						break;
					}
					i++;
				}while(i < m_cameras.Count);
				// The search loop leaves i at the matching index or at Count; i below Count
				// therefore means a camera was found.
				if(i < m_cameras.Count)
				{
					camera = m_cameras[i];
					camera.SoftwareFPN(enable);
				}
			}
		}  

		/// <summary>
		/// Returns false in two cases: when the matching camera has the flag off, and when no
		/// camera carries this serial. A caller cannot tell these apart from the result.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public  bool SoftwareFPN(String serial)
		{
			ProjectCamera camera;
			int i;
			bool result = false;

			i = 0;
			if(0 != m_cameras.Count)
			{
				do
				{
					camera = m_cameras[i];
					if(0 == camera.Serial().CompareTo(serial))
					{
						break;
					}							
					i++;
				}while(i < m_cameras.Count);
				if(i < m_cameras.Count)
				{
					camera = m_cameras[i];
					result = camera.SoftwareFPN();
				}
			}
			return result;
		}

		/// <summary>
		/// Returns whatever ProcessingParameter() gives for the first camera with this serial, or
		/// null when there is no camera or no match. Callers must check for null before using the
		/// result.
		/// </summary>
		public ProcessingParameter ProcessingParameter(String serial)
		{
			ProjectCamera camera;
			int i;
			ProcessingParameter param = null;

			i = 0;
			if(0 != m_cameras.Count)
			{
				do
				{
					camera = m_cameras[i];
					if(0 == camera.Serial().CompareTo(serial))
					{
						break;
					}							
					i++;
				}while(i < m_cameras.Count);
				if(i < m_cameras.Count)
				{
					camera = m_cameras[i];
					param = camera.ProcessingParameter();
				}
			}
			return param;
		}

		/// <summary>
		/// With major 2, minor 0 and build 3 this gives "2.0.3", the form ParseElementProject
		/// splits on dots into exactly three numbers.
		/// </summary>
		public String Version()
		{
			return m_version_major.ToString() + "." +
				   m_version_minor.ToString() + "." +
				   m_version_build.ToString();
		}

		public int GetNumberOfCameraSetups()
		{
			return m_cameraSetups.Count;
		}

		/// <summary>
		/// The default setup for a camera is the first setup that is not deletable and carries that
		/// serial. An empty serial returns null without searching, and so does a list with no such
		/// setup.
		/// </summary>
		public CameraSetup GetDefaultCameraSetup(String serial)
		{
			int i;
			CameraSetup setup;
			CameraSetup returnSetup = null;

			if(null != m_cameraSetups &&
			   0 < serial.Length)
			{
				i = 0;
				if(0 < m_cameraSetups.Count)
				{
					do
					{
						setup = new CameraSetup();
						setup = m_cameraSetups[i];
						if(false == setup.Deletable() &&
						   0 == setup.Serial().CompareTo(serial))
						{
							returnSetup = setup;
							break;
						}
						i++;
					}while(i < m_cameraSetups.Count);
				}
			}
			return returnSetup;
		}

		/// <summary>
		/// Returns the first setup whose Name() compares equal. Setup names also serve as file
		/// names under Setups, so Save and DeleteCameraSetup treat them as keys. An empty name
		/// returns null.
		/// </summary>
		public CameraSetup GetCameraSetup(String name)
		{
			int i;
			CameraSetup setup;
			CameraSetup returnSetup = null;

			if(null != m_cameraSetups &&
			   0 < name.Length)
			{
				i = 0;
				if(0 < m_cameraSetups.Count)
				{
					do
					{
						setup = new CameraSetup();
						setup = m_cameraSetups[i];
						if(0 == setup.Name().CompareTo(name))
						{
							returnSetup = setup;
							break;
						}
						i++;
					}while(i < m_cameraSetups.Count);
				}
			}
			return returnSetup;
		}

		/// <summary>
		/// Index access used by Save's setup loop. Negative or too-large numbers give null instead
		/// of throwing.
		/// </summary>
		public CameraSetup GetCameraSetup(int number)
		{
			List<CameraSetup> setups;
			CameraSetup setup = null;

			setups = m_cameraSetups;
			
			if(null != setups &&
			   0 <= number &&
			   setups.Count > number)
			{
				setup = m_cameraSetups[number];
			}
			return setup;
		}

		/// <summary>
		/// Appends the setup and saves the whole project at once, which also rewrites every setup
		/// file. Returns 0 when the setup was added and -1 for null, the same convention as the
		/// Delete methods.
		/// </summary>
		public int AddCameraSetup(CameraSetup setup)
		{
			int result = -1;

			if(null != setup)
			{
				m_cameraSetups.Add(setup);
				// Save's own result is not part of the return value; 0 only reports that the setup
				// was appended.
				Save();
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Removes the first setup with this name, deletes its Setups\&lt;name&gt;.setup file and
		/// disposes the object. The project file is not rewritten here, so it keeps listing the
		/// name until the next Save. Returns -1 for a null name, an empty list or no match.
		/// </summary>
		public int DeleteCameraSetup(String name)
		{
			CameraSetup setup;
			int i;
			int result = -1;

			if(null != m_cameraSetups && null != name)
			{
				i = 0;
				if(0 < m_cameraSetups.Count)
				{
					do
					{
						setup = m_cameraSetups[i];
						if(0 == name.CompareTo(setup.Name()))
						{
							break;
						}
						i++;
					}while(i < m_cameraSetups.Count);
					// After the loop, setup holds the element the loop stopped on, which is the
					// match whenever i is below Count.
					if(i < m_cameraSetups.Count)
					{
						m_cameraSetups.Remove(setup);
						// Delete builds the file path from the setup's name, so it runs while the
						// object is still undisposed.
						Delete(setup);
						if(null != setup)
						{
							setup.Dispose();
						}
						result = 0;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Counts groups, not footages: one single footage and one group of three footages give 2.
		/// </summary>
		public int GetNumberOfFootage()
		{
			return m_footages.Count;
		}

		/// <summary>
		/// Returns the first group that has a member equal to footage under ==, or null when no
		/// group holds it. Both loops are skipped for empty lists and empty groups.
		/// </summary>
		public FootageGroup GetFootageGroup(Footage footage)
		{
			int i, j;
			FootageGroup group;
			FootageGroup returnGroup = null;

			i = 0;
			if(0 < m_footages.Count)
			{
				do
				{
					group = m_footages[i];
					j = 0;
					if(0 < group.Count)
					{
						do
						{
							if(group[j] == footage)
							{
								returnGroup = m_footages[i];
								break;
							}
							j++;
						}while(j < group.Count);
					}
					// The inner break leaves only the member loop; this check also stops the outer
					// loop once a group is found.
					if(null != returnGroup)
					{
						break;
					}
					i++;
				}while(i < m_footages.Count);
			}

			return returnGroup;
		}

		/// <summary>
		/// Index access over groups; a negative or too-large number gives null.
		/// </summary>
		public FootageGroup GetFootageGroup(int number)
		{
			List<FootageGroup> groups;
			FootageGroup group = null;

			groups = m_footages;

			if(null != groups &&
			   0 <= number &&
			   groups.Count > number)
			{
				group = m_footages[number];
			}
			return group;
		}

		/// <summary>
		/// Creates the footage and a one-member group of the same name, appends the group and
		/// saves. With name run the sequence file becomes &lt;path&gt;\Footages\run\run.bin, the
		/// same .bin path that BuildCameraFootage(string) checks on load.
		/// </summary>
		public Footage CreateFootage(string name)
		{
			Footage footage = new Footage();
			FootageGroup group = new FootageGroup();
			if(null != footage)
			{
				footage.Name(name);
				footage.SequenceFile(CreateFootageFileName(name));

				group.Name(name);
				group.Add(footage);

				// Every footage is kept inside a FootageGroup, with single footages in a
				// one-member group of the same name. This is what lets Save() tell single footages
				// from groups by their shared name.
				m_footages.Add(group);
				// Save also writes Footages\<name>\<name>.footage, creating the footage folder,
				// because the new group counts as a single footage.
				Save();
			}
			return footage;
		}

		/// <summary>
		/// Deletes the first footage with this name from any group. It is closed before its folder
		/// is removed: &lt;path&gt;\Footages\&lt;name&gt; for a single footage, or its folder
		/// inside the group folder for a group member. If its group becomes empty, the group is
		/// removed too. Returns -1 when no footage matches.
		/// </summary>
		public int DeleteFootage(String name)
		{
			FootageGroup group;
			Footage footage;
			int j, i;
			bool abort;
			int result = -1;

			abort = false;
			if(null != m_footages && null != name)
			{
				i = 0;
				if(0 < m_footages.Count)
				{
					do
					{
						group = m_footages[i];
						j = 0;
						if(0 < group.Count)
						{
							do
							{
								// abort is set on the match. Testing it at the top of the next
								// pass ends the member loop before the shrunken group is read
								// again.
								if(abort)
								{
									break;
								}
								footage = group[j];
								if(0 == name.CompareTo(footage.Name()))
								{
									footage.Close();
									group.Remove(footage);
									// A footage named like its group is a single footage whose
									// folder is Footages\<name>. Any other footage is a group
									// member whose folder lies inside Footages\<group>.
									if(0 == group.Name().CompareTo(footage.Name()))
									{
										Delete(footage);
									}
									else
									{
										DeleteFromGroup(group, footage);
									}
									if(null != footage)
									{
										footage.Dispose();
									}
									result = 0;
									abort = true;
								}
								j++;
							}while(j < group.Count);
						}
						// When the match left its group empty, the group is removed and disposed
						// too. The project file is not rewritten in either case.
						if(abort && 0 >= group.Count)
						{
							m_footages.Remove(group);
							if(null != group)
							{
								group.Dispose();
							}
							result = 0;
							break;
						}
						i++;
					}while(i < m_footages.Count);
				}
			}
			return result;
		}

		/// <summary>
		/// Members are named &lt;name&gt;_1 to &lt;name&gt;_n. With name run and 3, the members are
		/// run_1, run_2 and run_3, and each gets the sequence file Footages\run\run_k\run_k.bin. An
		/// n_footages of 0 or less adds a group with no members. The group is appended and the
		/// project saved.
		/// </summary>
		public FootageGroup CreateFootageGroup(string name, int n_footages)
		{
			FootageGroup group = new FootageGroup();
			if( null != group )
			{
				group.Name(name);
				for(int i = 1; i <= n_footages; ++i)
				{
					Footage footage = new Footage();
					footage.Name(name + "_" + i.ToString());
					footage.SequenceFile(CreateFootageFileNameForGroup(footage.Name(), name));
					group.Add(footage);
				}			
				m_footages.Add(group);
				Save();
			}
			return group;
		}

		/// <summary>
		/// Matches groups by name, so a single footage's one-member group is matched as well. Each
		/// member is closed, its folder is deleted, and it is removed and disposed. After that the
		/// whole Footages\&lt;name&gt; folder is deleted recursively, the group is removed and
		/// disposed, and 0 is returned. The project file is not rewritten here.
		/// </summary>
		public int DeleteFootageGroup(String name)
		{
			FootageGroup group;
			Footage footage;
			int j, i;
			int result = -1;

			if(null != m_footages && null != name)
			{
				i = 0;
				if(0 < m_footages.Count)
				{
					do
					{
						group = m_footages[i];
						if(0 == name.CompareTo(group.Name()))
						{
							break;
						}
						i++;
					}while(i < m_footages.Count);

					if(i < m_footages.Count)
					{
						// Members are taken from last to first, so removing one never shifts a
						// member that is still to be handled.
						j = group.Count - 1;
						if(j >= 0)
						{
							do
							{
								footage = group[j];
								footage.Close();
								// Member folders are removed first; the recursive delete of the
								// group folder that follows then takes the .fgg file and anything
								// left.
								DeleteFromGroup(group, footage);
								group.Remove(footage);
								if(null != footage)
								{
									footage.Dispose();
								}							
								j--;
							}while(j >= 0);
						}    

						string path = GetFootageGroupPath() + "\\" + group.Name();
						if(Directory.Exists(path))
						{
							Directory.Delete(path, true);
							Directory.Exists(path);
						}
						m_footages.Remove(group);
						if(null != group)
						{
							group.Dispose();
						}
						result = 0;
					}
				}
			}
			return result;
		}

		public int GetNumberOfCameras()
		{
			return m_cameras.Count;
		}

		/// <summary>
		/// Returns null for a negative number or one at or beyond the count, and the camera at that
		/// index otherwise.
		/// </summary>
		public ProjectCamera GetCamera(int number)
		{
			ProjectCamera camera = null;

			if(number < m_cameras.Count && number >= 0)
			{
				camera = m_cameras[number];
			}
			return camera;
		}

		/// <summary>
		/// Appends and saves the project. A camera whose serial is already present is still
		/// appended, and serial lookups then keep returning the earlier one.
		/// </summary>
		public int AddCamera(ProjectCamera camera)
		{
			int result = -1;
			if(null != camera)
			{
				m_cameras.Add(camera);
				Save();
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Matches the argument against each camera's Name(), not its Serial(), then removes and
		/// disposes the first match. Nothing is saved, so the project file keeps the camera until
		/// the next Save. Returns -1 when nothing matches.
		/// </summary>
		public int DeleteCamera(String serial)
		{
			ProjectCamera camera;
			int i;
			int result = -1;

			if(null != m_cameras && null != serial)
			{
				i = 0;
				if(0 < m_cameras.Count)
				{
					do
					{
						camera = m_cameras[i];
						if(0 == serial.CompareTo(camera.Name()))
						{
							break;
						}
						i++;
					}while(i < m_cameras.Count);
					if(i < m_cameras.Count)
					{
						m_cameras.Remove(camera);
						if(null != camera)
						{
							camera.Dispose();
						}
						result = 0;
					}
				}
			}
			return result;
		}

		public int GetNumberOfSyncGroups()
		{
			return m_syncGroups.Count;
		}

		public SyncGroup GetSyncGroup(int number)
		{
			List<SyncGroup> groups;
			SyncGroup group = null;

			groups = m_syncGroups;
			
			if(null != groups &&
			   0 <= number &&
			   groups.Count > number)
			{
				group = m_syncGroups[number];
			}
			return group;
		}

		/// <summary>
		/// Unlike AddCamera this does not save, and it returns 0 in every case. The group is
		/// written with the next Save.
		/// </summary>
		public int AddSyncGroup(SyncGroup group)
		{
			List<SyncGroup> groups = m_syncGroups;
			if(null != groups)
			{
				groups.Add(group);
			}	
			return 0;
		}

		/// <summary>
		/// Removes and disposes the first group only. An empty list changes nothing, and 0 is
		/// returned either way.
		/// </summary>
		public int DeleteSyncGroup()
		{
			SyncGroup group;
			List<SyncGroup> groups = m_syncGroups;
			if(null != groups && 0 < groups.Count)
			{
				group = m_syncGroups[0];	// there is only one sync group are supported
				m_syncGroups.RemoveAt(0);
				if(null != group)
				{
					group.Dispose();  
				}
			}	
			return 0;
		}

		/// <summary>
		/// Renames only the first group and does nothing when there is none. The new name reaches
		/// the file with the next Save.
		/// </summary>
		public int RenameSyncGroup(String name)
		{
			List<SyncGroup> groups = m_syncGroups;
			if(null != groups)
			{
				if(0 < groups.Count)
				{
					m_syncGroups[0].Name(name);
				}
			}	
			return 0;
		}

		/// <summary>
		/// Disposes the current setups, footages and cameras before reading, so a failed load
		/// leaves only what was read before the failure. Sync groups are not cleared here. With an
		/// empty name or path, or no file on disk, nothing is read and OK is returned with the
		/// three lists empty.
		/// </summary>
		public LoadProjectResult Load()
		{
			XmlReader xmlReader;
			LoadProjectResult result = LoadProjectResult.OK;

			ClearCameraSetups();
			ClearSequences();
			ClearCameras();

			if(0 < m_path.Length && 0 < m_name.Length)
			{
				String filename = m_path + "\\" + m_name + ".tvproj";
				if(File.Exists(filename))
				{
					xmlReader = XmlReader.Create(filename);
					if(null == xmlReader)
					{
						result = LoadProjectResult.ERROR;
					}
					else
					{
						// The first Read lands on the XML declaration that Save writes, before the
						// root element is checked.
						xmlReader.Read();
						// IsStartElement moves past the XML declaration to the root element. A
						// root other than Velsalor-TimeViewer-Project returns ERROR.
						if(xmlReader.IsStartElement())
						{
							result = 0 == xmlReader.Name.CompareTo("Velsalor-TimeViewer-Project") ? LoadProjectResult.OK : LoadProjectResult.ERROR;
						}

						// From here on each top-level section goes to its parser by name. Each
						// parser returns with the reader on the section's end tag, and the Read at
						// the bottom of this loop moves past it. Empty elements such as <Cameras
						// /> are skipped, because they have no end tag for a parser to stop on.
						if(true == xmlReader.Read())
						{
							// A parser result other than OK stops the loop, so UNKNOWN_VERSION
							// from the Project section ends the load before the later sections.
							// Save writes Project first.
							while(LoadProjectResult.OK == result)
							{
								if(xmlReader.IsStartElement() && false == xmlReader.IsEmptyElement)
								{
									if(0 == xmlReader.Name.CompareTo("Project"))
									{
										result = ParseElementProject(xmlReader);
									}
									else if(0 == xmlReader.Name.CompareTo("CameraSetups"))
									{
										result = ParseElementCameraSetups(xmlReader);
									}
									else if(0 == xmlReader.Name.CompareTo("Footages"))
									{
										result = ParseElementFootage(xmlReader);
									}
									else if(0 == xmlReader.Name.CompareTo("Cameras"))
									{
										result = ParseElementCameras(xmlReader);
									}
									else if(0 == xmlReader.Name.CompareTo("SyncGroups"))
									{
										result = ParseElementSynchronisationGroups(xmlReader);
									}
									else if(0 == xmlReader.Name.CompareTo("FootageGroups"))
									{
										// Elements with other names match no branch and are passed
										// over node by node by the Read below.
										result = ParseElementFootageGroups(xmlReader);
									}
								}
								if(false == xmlReader.Read())
								{
									break;
								}
							}
						}
						// The reader is closed only on this path; an exception thrown by a parser
						// leaves it to the runtime.
						xmlReader.Close();
					}
				}
			}         
			return result;
		}

		/// <summary>
		/// Writes one Device element. The device type is written as its integer value and Master as
		/// 1 or 0, the forms BuildSynchronisationDevice reads back. Returns true whether or not
		/// anything was written.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(XmlWriter xw, SyncDevice device)
		{
			if(null != xw &&
			   null != device)
			{
				xw.WriteStartElement("Device");
				xw.WriteElementString("DeviceType", Convert.ToString(Convert.ToInt32(device.Type())));
				xw.WriteElementString("Serial", device.Serial());
				int master = device.Master() == true ? 1 : 0;
				xw.WriteElementString("Master", Convert.ToString(master));
				xw.WriteEndElement();
			}
			return true;
		}

		/// <summary>
		/// Writes the group's Name and then a Devices list with one Device per member. The result
		/// is the AND of the device saves.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(XmlWriter xw, SyncGroup group)
		{
			int  i;
			bool result = true;

			if(null != xw &&
			   null != group)
			{
				xw.WriteStartElement("SyncGroup");

				xw.WriteElementString("Name", group.Name());

				xw.WriteStartElement("Devices");
				i = 0;
				if(0 < group.Count())
				{
					do
					{
						SyncDevice device = group.Device(i);
						result &= Save(xw, device);
						i++;
					}while(i < group.Count());
				}
				xw.WriteEndElement();
				xw.WriteEndElement();
			}
			return result;
		}

		/// <summary>
		/// Writes bare elements with no wrapper, so each caller supplies ProjectSettings or
		/// SettingsProcessing around them. The double values use the invariant culture, so 1.5 is
		/// written as 1.5 and never as 1,5, which ReadElementContentAsDouble could not parse. The
		/// integers use Convert.ToString's default culture.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(XmlWriter xw, ProcessingParameter processingParameter)
		{
			if(null != xw &&
			   null != processingParameter)
			{
				xw.WriteElementString("Brightness", Convert.ToString(processingParameter.Brightness()));
				xw.WriteElementString("BrightnessBlue", Convert.ToString(processingParameter.BrightnessBlue(), CultureInfo.InvariantCulture));
				xw.WriteElementString("BrightnessGreen", Convert.ToString(processingParameter.BrightnessGreen(), CultureInfo.InvariantCulture));
				xw.WriteElementString("BrightnessRed", Convert.ToString(processingParameter.BrightnessRed(), CultureInfo.InvariantCulture));
				xw.WriteElementString("Contrast", Convert.ToString(processingParameter.Contrast()));
				xw.WriteElementString("Gamma", Convert.ToString(processingParameter.Gamma(), CultureInfo.InvariantCulture));
				xw.WriteElementString("Hue", Convert.ToString(processingParameter.Hue()));
				xw.WriteElementString("Saturation", Convert.ToString(processingParameter.Saturation()));
				xw.WriteElementString("FalseColor", Convert.ToString(processingParameter.FalseColor()));
				// Booleans are written as 1 or 0, and the readers turn them back with
				// Convert.ToBoolean over an int.
				int edgeDetActive = processingParameter.EdgeDetectionActive() == true ? 1 : 0;
				xw.WriteElementString("EdgeDetectionActive", Convert.ToString(edgeDetActive));
				xw.WriteElementString("EdgeDetectionThresholdLower", Convert.ToString(processingParameter.EdgeDetectionLowerThreshold()));
				int edgeGradient = processingParameter.EdgeDetectionL2Gradient() == true ? 1 : 0;
				xw.WriteElementString("EdgeDetectionL2Gradient", Convert.ToString(edgeGradient));
			}
			return true;
		}

		/// <summary>
		/// Type and Selected go into attributes because BuildTrackingDataView reads them while the
		/// reader still sits on the element, before the option builder moves into the children. The
		/// body holds the tracked object's Guid and the Angle flag.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(XmlWriter xw, Velsalor.Tracking.TrackingDataOptionsAngle options)
		{
			if(null != xw && null != options)
			{
				xw.WriteStartElement("TrackingDataOption");

				xw.WriteAttributeString("Type", Convert.ToString(Convert.ToInt32(options.Type)));
				int selected = options.Selected == true ? 1 : 0;
				xw.WriteAttributeString("Selected", Convert.ToString(selected));

				xw.WriteElementString("Guid", options.TrackingObjectGuid.ToString());

				int angle = options.Angle == true ? 1 : 0;
				xw.WriteElementString("Angle", Convert.ToString(angle));

				xw.WriteEndElement();
			}
			return true;
		}

		/// <summary>
		/// Same layout as the angle option, with ten output flags (X, Y, dX, dY, VX, VY, V, AX, AY,
		/// A), each written as 1 or 0. The element names must match BuildTrackingDataOptionMarker
		/// exactly.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(XmlWriter xw, Velsalor.Tracking.TrackingDataOptionsMarker options)
		{
			if(null != xw && null != options)
			{
				xw.WriteStartElement("TrackingDataOption");

				xw.WriteAttributeString("Type", Convert.ToString(Convert.ToInt32(options.Type)));
				int selected = options.Selected == true ? 1 : 0;
				xw.WriteAttributeString("Selected", Convert.ToString(selected));

				xw.WriteElementString("Guid", options.TrackingObjectGuid.ToString());

				int x = options.X == true ? 1 : 0;
				xw.WriteElementString("X", Convert.ToString(x));

				int y = options.Y == true ? 1 : 0;
				xw.WriteElementString("Y", Convert.ToString(y));

				int dx = options.dX == true ? 1 : 0;
				xw.WriteElementString("dX", Convert.ToString(dx));

				int dy = options.dY == true ? 1 : 0;
				xw.WriteElementString("dY", Convert.ToString(dy));

				int vx = options.VX == true ? 1 : 0;
				xw.WriteElementString("VX", Convert.ToString(vx));

				int vy = options.VY == true ? 1 : 0;
				xw.WriteElementString("VY", Convert.ToString(vy));

				int v = options.V == true ? 1 : 0;
				xw.WriteElementString("V", Convert.ToString(v));

				int ax = options.AX == true ? 1 : 0;
				xw.WriteElementString("AX", Convert.ToString(ax));

				int ay = options.AY == true ? 1 : 0;
				xw.WriteElementString("AY", Convert.ToString(ay));

				int a = options.A == true ? 1 : 0;
				xw.WriteElementString("A", Convert.ToString(a));

				xw.WriteEndElement();
			}
			return true;
		}

		/// <summary>
		/// Only marker and angle options have writers. Any other type writes nothing and returns
		/// false, a result Save(view) does not look at.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(XmlWriter xw, Velsalor.Tracking.TrackingDataOptions options)
		{
			bool res = true;
			if(null != xw && null != options)
			{
				switch(options.Type)
				{
				case Velsalor.Tracking.Type.TrackingMarker:
					Save(xw, (Velsalor.Tracking.TrackingDataOptionsMarker)options);
					break;
				case Velsalor.Tracking.Type.Angle:
					Save(xw, (Velsalor.Tracking.TrackingDataOptionsAngle)options);
					break;
				default:
					res = false;
					break;
				}
			}
			return res;
		}

		/// <summary>
		/// SelectedType is an attribute of TrackingDataView, and the options sit inside
		/// TrackingDataOptions, whose end tag is where BuildTrackingDataView's loop stops.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(XmlWriter xw, Velsalor.Tracking.TrackingDataView view)
		{
			if(null != xw && null != view)
			{
				xw.WriteStartElement("TrackingDataView");

				xw.WriteAttributeString("SelectedType", Convert.ToString(Convert.ToInt32(view.SelectedType)));
				xw.WriteStartElement("TrackingDataOptions");

				// Options are written in view order, and the loader adds them back in the same
				// order.
				int num = 0;
				if(0 < view.Count())
				{
					do
					{
						Save(xw, view.Get(num));
						num++;
					}while(num < view.Count());
				}

				xw.WriteEndElement();
				xw.WriteEndElement();
			}
			return true;
		}

		/// <summary>
		/// Writes the reference's fields without a wrapper; the caller supplies the TrackingObject
		/// element. The element name TimeMarkerReferece is matched letter for letter by every
		/// reader, so it cannot be respelled on one side only.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(XmlWriter xw, Velsalor.Tracking.Reference tracking_object)
		{
			if(null != xw && null != tracking_object)
			{
				xw.WriteElementString("Name", tracking_object.Name);

				xw.WriteElementString("Guid", tracking_object.Guid.ToString());

				int indexStart = tracking_object.IndexStart;
				xw.WriteElementString("IndexStart", indexStart.ToString());

				int indexStop = tracking_object.IndexStop;
				xw.WriteElementString("IndexStop", indexStop.ToString());

				int indexRef = tracking_object.IndexReference;
				xw.WriteElementString("IndexReference", indexRef.ToString());

				ulong timeRef = tracking_object.TimeMarkerReference;
				xw.WriteElementString("TimeMarkerReferece", timeRef.ToString());

				xw.WriteElementString("Unit", tracking_object.Unit);

				xw.WriteElementString("RefValue", Convert.ToString(tracking_object.ReferenceValue, CultureInfo.InvariantCulture));

				// A linked P1 is written by name and by Guid, and an unlinked P1 by an empty name
				// with no Guid element. The loader ignores the name and relinks through P1_Guid in
				// SetReferences.
				if(true == tracking_object.IsP1Reference())
				{
					xw.WriteElementString("P1", tracking_object.P1.Name);
					xw.WriteElementString("P1_Guid", tracking_object.P1Guid.ToString());
				}
				else
				{
					xw.WriteElementString("P1", "");
				}
				xw.WriteElementString("P1_Pos_X", Convert.ToString(tracking_object.P1.PositionX));
				xw.WriteElementString("P1_Pos_Y", Convert.ToString(tracking_object.P1.PositionY));

				if(true == tracking_object.IsP2Reference())
				{
					xw.WriteElementString("P2", tracking_object.P2.Name);
					xw.WriteElementString("P2_Guid", tracking_object.P2Guid.ToString());
				}
				else
				{
					xw.WriteElementString("P2", "");
				}
				xw.WriteElementString("P2_Pos_X", Convert.ToString(tracking_object.P2.PositionX));
				xw.WriteElementString("P2_Pos_Y", Convert.ToString(tracking_object.P2.PositionY));

				// Color goes out as a signed ARGB int: opaque red is 0xFFFF0000, which is written
				// as -65536, and Color.FromArgb turns that back into the same color on load.
				int color = ((Velsalor.Tracking.Line)tracking_object).Color.ToArgb();
				xw.WriteElementString("Color", color.ToString());

				int drawSize = ((Velsalor.Tracking.Line)tracking_object).DrawingSize;
				xw.WriteElementString("DrawingSize", drawSize.ToString());
			}
			return true;
		}

		/// <summary>
		/// Same layout as the reference writer plus a third point, with no Unit or RefValue. On
		/// load the three point Guids drive the relinking, and the positions follow each point.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(XmlWriter xw, Velsalor.Tracking.Angle tracking_object)
		{
			if(null != xw && null != tracking_object)
			{
				xw.WriteElementString("Name", tracking_object.Name);

				xw.WriteElementString("Guid", tracking_object.Guid.ToString());

				int indexStart = tracking_object.IndexStart;
				xw.WriteElementString("IndexStart", indexStart.ToString());

				int indexStop = tracking_object.IndexStop;
				xw.WriteElementString("IndexStop", indexStop.ToString());

				int indexRef = tracking_object.IndexReference;
				xw.WriteElementString("IndexReference", indexRef.ToString());

				ulong timeRef = tracking_object.TimeMarkerReference;
				xw.WriteElementString("TimeMarkerReferece", timeRef.ToString());

				if(true == tracking_object.IsP1Reference())
				{
					xw.WriteElementString("P1", tracking_object.P1.Name);
					xw.WriteElementString("P1_Guid", tracking_object.P1Guid.ToString());
				}
				else
				{
					xw.WriteElementString("P1", "");
				}
				xw.WriteElementString("P1_Pos_X", Convert.ToString(tracking_object.P1.PositionX));
				xw.WriteElementString("P1_Pos_Y", Convert.ToString(tracking_object.P1.PositionY));

				if(true == tracking_object.IsP2Reference())
				{
					xw.WriteElementString("P2", tracking_object.P2.Name);
					xw.WriteElementString("P2_Guid", tracking_object.P2Guid.ToString());
				}
				else
				{
					xw.WriteElementString("P2", "");
				}
				xw.WriteElementString("P2_Pos_X", Convert.ToString(tracking_object.P2.PositionX));
				xw.WriteElementString("P2_Pos_Y", Convert.ToString(tracking_object.P2.PositionY));

				if(true == tracking_object.IsP3Reference())
				{
					xw.WriteElementString("P3", tracking_object.P3.Name);
					xw.WriteElementString("P3_Guid", tracking_object.P3Guid.ToString());
				}
				else
				{
					xw.WriteElementString("P3", "");
				}
				xw.WriteElementString("P3_Pos_X", Convert.ToString(tracking_object.P3.PositionX));
				xw.WriteElementString("P3_Pos_Y", Convert.ToString(tracking_object.P3.PositionY));

				int color = tracking_object.Color.ToArgb();
				xw.WriteElementString("Color", color.ToString());

				int drawSize = tracking_object.DrawingSize;
				xw.WriteElementString("DrawingSize", drawSize.ToString());
			}
			return true;
		}

		/// <summary>
		/// Writes the marker's fields and then, when it has any, its trajectory under Points. The
		/// Reference name is informational; the loader keeps only Reference_Guid and relinks the
		/// reference in SetReferences.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(XmlWriter xw, Velsalor.Tracking.TrackingMarker tracking_object)
		{
			int i;
			if(null != xw && null != tracking_object)
			{
				xw.WriteElementString("Name", tracking_object.Name);

				xw.WriteElementString("Guid", tracking_object.Guid.ToString());

				int indexStart = tracking_object.IndexStart;
				xw.WriteElementString("IndexStart", indexStart.ToString());

				int indexStop = tracking_object.IndexStop;
				xw.WriteElementString("IndexStop", indexStop.ToString());

				int indexRef = tracking_object.IndexReference;
				xw.WriteElementString("IndexReference", indexRef.ToString());

				ulong timeRef = tracking_object.TimeMarkerReference;
				xw.WriteElementString("TimeMarkerReferece", timeRef.ToString());

				xw.WriteElementString("OriginX", Convert.ToString(tracking_object.OriginX));
				xw.WriteElementString("OriginY", Convert.ToString(tracking_object.OriginY));

				int color = ((Velsalor.Tracking.Point)tracking_object).Color.ToArgb();
				xw.WriteElementString("Color", color.ToString());

				xw.WriteElementString("ROIWidth", Convert.ToString(tracking_object.ROIWidth));
				xw.WriteElementString("ROIHeight", Convert.ToString(tracking_object.ROIHeight));

				if(null != tracking_object.Reference)
				{
					xw.WriteElementString("Reference", tracking_object.Reference.Name);
					xw.WriteElementString("Reference_Guid", tracking_object.Reference.Guid.ToString());
				}
				else
				{
					xw.WriteElementString("Reference", "");
				}
				xw.WriteElementString("DrawingSize", Convert.ToString(tracking_object.DrawingSize));

				// The Points element is left out when there are no trajectory points, and the
				// loader then adds none.
				if(0 < tracking_object.NumberOfTrajectoryPoints())
				{
					Velsalor.Tracking.TrajectoryPoint point;
					xw.WriteStartElement("Points");
					i = 0;
					if(0 < tracking_object.NumberOfTrajectoryPoints())
					{
						do
						{
							point = tracking_object.GetTrajectoryPoint(i);
							xw.WriteStartElement("Point");
							// X and Y are invariant doubles and Time is the point's time marker.
							// The point index written as element text is ignored on load, where
							// only the three attributes are read.
							xw.WriteAttributeString("X", Convert.ToString(point.X, CultureInfo.InvariantCulture));
							xw.WriteAttributeString("Y", Convert.ToString(point.Y, CultureInfo.InvariantCulture));
							xw.WriteAttributeString("Time", Convert.ToString(point.TimeMarker));
							xw.WriteValue(i);
							xw.WriteEndElement();
							i++;
						}
						while(i < tracking_object.NumberOfTrajectoryPoints());
					}
					xw.WriteEndElement();
				}
			}
			return true;
		}

		/// <summary>
		/// Writes the wrapper element with a numeric Type attribute, then the fields of that type.
		/// An unknown type writes an empty wrapper and returns false. The same Type value later
		/// picks the builder in BuildTrackingObject.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(XmlWriter xw, string element_name, Velsalor.Tracking.TrackingObject tracking_object)
		{
			bool res = true;
			if(null != xw && null != tracking_object)
			{
				xw.WriteStartElement(element_name);

				xw.WriteAttributeString("Type", Convert.ToString(Convert.ToInt32(tracking_object.Type)));

				switch(tracking_object.Type)
				{
				case Velsalor.Tracking.Type.TrackingMarker:
					Save(xw, (Velsalor.Tracking.TrackingMarker)tracking_object);
					break;
				case Velsalor.Tracking.Type.Angle:
					Save(xw, (Velsalor.Tracking.Angle)tracking_object);
					break;
				case Velsalor.Tracking.Type.Reference:
					Save(xw, (Velsalor.Tracking.Reference)tracking_object);
					break;
				default:
					res = false;
					break;
				}
				xw.WriteEndElement();
			}
			return res;
		}

		/// <summary>
		/// Measurement points are written by name only, with no Guid. The builders relink them by
		/// searching the footage's already-loaded measurements for a Point of that name, so a point
		/// must come before the measurement that uses it. Save keeps the footage's list order,
		/// which meets this when points were added first.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(XmlWriter xw, Velsalor.Measurement.Angle measurement)
		{
			if(null != xw && null != measurement)
			{
				xw.WriteElementString("Name", measurement.Name);

				xw.WriteElementString("Guid", measurement.Guid.ToString());

				if(true == measurement.IsP1Reference())
				{
					xw.WriteElementString("P1", measurement.P1.Name);
				}
				else
				{
					xw.WriteElementString("P1", "");
				}
				xw.WriteElementString("P1_Pos_X", Convert.ToString(measurement.P1.PositionX));
				xw.WriteElementString("P1_Pos_Y", Convert.ToString(measurement.P1.PositionY));

				if(true == measurement.IsP2Reference())
				{
					xw.WriteElementString("P2", measurement.P2.Name);
				}
				else
				{
					xw.WriteElementString("P2", "");
				}
				xw.WriteElementString("P2_Pos_X", Convert.ToString(measurement.P2.PositionX));
				xw.WriteElementString("P2_Pos_Y", Convert.ToString(measurement.P2.PositionY));

				if(true == measurement.IsP3Reference())
				{
					xw.WriteElementString("P3", measurement.P3.Name);
				}
				else
				{
					xw.WriteElementString("P3", "");
				}
				xw.WriteElementString("P3_Pos_X", Convert.ToString(measurement.P3.PositionX));
				xw.WriteElementString("P3_Pos_Y", Convert.ToString(measurement.P3.PositionY));

				int color = measurement.Color.ToArgb();
				xw.WriteElementString("Color", color.ToString());

				int drawSize = measurement.DrawingSize;
				xw.WriteElementString("DrawingSize", drawSize.ToString());
			}
			return true;
		}

		/// <summary>
		/// Besides the two points, this writes the image number of each point, the optional
		/// reference measurement by name, and FPS. FPS uses Convert.ToString's default culture and
		/// may be written with a comma; BuildMeasurementVelocity turns commas into dots before an
		/// invariant parse, so 29,97 reads back as 29.97.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(XmlWriter xw, Velsalor.Measurement.Velocity measurement)
		{
			if(null != xw && null != measurement)
			{
				xw.WriteElementString("Name", measurement.Name);

				xw.WriteElementString("Guid", measurement.Guid.ToString());

				xw.WriteElementString("P1_Image_No", Convert.ToString(measurement.ImageNoP1));
				if(true == measurement.IsP1Reference())
				{
					xw.WriteElementString("P1", measurement.P1.Name);
				}
				else
				{
					xw.WriteElementString("P1", "");
				}
				xw.WriteElementString("P1_Pos_X", Convert.ToString(measurement.P1.PositionX));
				xw.WriteElementString("P1_Pos_Y", Convert.ToString(measurement.P1.PositionY));

				xw.WriteElementString("P2_Image_No", Convert.ToString(measurement.ImageNoP2));
				if(true == measurement.IsP2Reference())
				{
					xw.WriteElementString("P2", measurement.P2.Name);
				}
				else
				{
					xw.WriteElementString("P2", "");
				}
				xw.WriteElementString("P2_Pos_X", Convert.ToString(measurement.P2.PositionX));
				xw.WriteElementString("P2_Pos_Y", Convert.ToString(measurement.P2.PositionY));

				if(null != measurement.Reference)
				{
					xw.WriteElementString("Reference", measurement.Reference.Name);
				}
				else
				{
					xw.WriteElementString("Reference", "");
				}
				int color = ((Velsalor.Measurement.Line)measurement).Color.ToArgb();
				xw.WriteElementString("Color", color.ToString());

				xw.WriteElementString("FPS", Convert.ToString(measurement.FPS));

				int drawSize = ((Velsalor.Measurement.Line)measurement).DrawingSize;
				xw.WriteElementString("DrawingSize", drawSize.ToString());
			}
			return true;
		}

		/// <summary>
		/// Writes two points and an optional Reference measurement by name. On load the reference
		/// name is looked up among earlier measurements of type Reference.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(XmlWriter xw, Velsalor.Measurement.Distance measurement)
		{
			if(null != xw && null != measurement)
			{
				xw.WriteElementString("Name", measurement.Name);

				xw.WriteElementString("Guid", measurement.Guid.ToString());

				if(true == measurement.IsP1Reference())
				{
					xw.WriteElementString("P1", measurement.P1.Name);
				}
				else
				{
					xw.WriteElementString("P1", "");
				}
				xw.WriteElementString("P1_Pos_X", Convert.ToString(measurement.P1.PositionX));
				xw.WriteElementString("P1_Pos_Y", Convert.ToString(measurement.P1.PositionY));

				if(true == measurement.IsP2Reference())
				{
					xw.WriteElementString("P2", measurement.P2.Name);
				}
				else
				{
					xw.WriteElementString("P2", "");
				}
				xw.WriteElementString("P2_Pos_X", Convert.ToString(measurement.P2.PositionX));
				xw.WriteElementString("P2_Pos_Y", Convert.ToString(measurement.P2.PositionY));

				if(null != measurement.Reference)
				{
					xw.WriteElementString("Reference", measurement.Reference.Name);
				}
				else
				{
					xw.WriteElementString("Reference", "");
				}
				int color = ((Velsalor.Measurement.Line)measurement).Color.ToArgb();
				xw.WriteElementString("Color", color.ToString());

				int drawSize = ((Velsalor.Measurement.Line)measurement).DrawingSize;
				xw.WriteElementString("DrawingSize", drawSize.ToString());
			}
			return true;
		}

		/// <summary>
		/// Writes Unit and RefValue, then two points. RefValue is invariant and is read back with
		/// ReadElementContentAsDouble.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(XmlWriter xw, Velsalor.Measurement.Reference measurement)
		{
			if(null != xw && null != measurement)
			{
				xw.WriteElementString("Name", measurement.Name);

				xw.WriteElementString("Guid", measurement.Guid.ToString());

				xw.WriteElementString("Unit", measurement.Unit);

				xw.WriteElementString("RefValue", Convert.ToString(measurement.ReferenceValue, CultureInfo.InvariantCulture));

				if(true == measurement.IsP1Reference())
				{
					xw.WriteElementString("P1", measurement.P1.Name);
				}
				else
				{
					xw.WriteElementString("P1", "");
				}
				xw.WriteElementString("P1_Pos_X", Convert.ToString(measurement.P1.PositionX));
				xw.WriteElementString("P1_Pos_Y", Convert.ToString(measurement.P1.PositionY));

				if(true == measurement.IsP2Reference())
				{
					xw.WriteElementString("P2", measurement.P2.Name);
				}
				else
				{
					xw.WriteElementString("P2", "");
				}
				xw.WriteElementString("P2_Pos_X", Convert.ToString(measurement.P2.PositionX));
				xw.WriteElementString("P2_Pos_Y", Convert.ToString(measurement.P2.PositionY));

				int color = ((Velsalor.Measurement.Line)measurement).Color.ToArgb();
				xw.WriteElementString("Color", color.ToString());

				int drawSize = ((Velsalor.Measurement.Line)measurement).DrawingSize;
				xw.WriteElementString("DrawingSize", drawSize.ToString());
			}
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(XmlWriter xw, Velsalor.Measurement.Line measurement)
		{
			if(null != xw && null != measurement)
			{
				xw.WriteElementString("Name", measurement.Name);

				xw.WriteElementString("Guid", measurement.Guid.ToString());

				if(true == measurement.IsP1Reference())
				{
					xw.WriteElementString("P1", measurement.P1.Name);
				}
				else
				{
					xw.WriteElementString("P1", "");
				}
				xw.WriteElementString("P1_Pos_X", Convert.ToString(measurement.P1.PositionX));
				xw.WriteElementString("P1_Pos_Y", Convert.ToString(measurement.P1.PositionY));

				if(true == measurement.IsP2Reference())
				{
					xw.WriteElementString("P2", measurement.P2.Name);
				}
				else
				{
					xw.WriteElementString("P2", "");
				}
				xw.WriteElementString("P2_Pos_X", Convert.ToString(measurement.P2.PositionX));
				xw.WriteElementString("P2_Pos_Y", Convert.ToString(measurement.P2.PositionY));

				int color = measurement.Color.ToArgb();
				xw.WriteElementString("Color", color.ToString());

				int drawSize = measurement.DrawingSize;
				xw.WriteElementString("DrawingSize", drawSize.ToString());
			}
			return true;
		}

		/// <summary>
		/// The only measurement with its own position fields; it carries no links to other
		/// measurements.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(XmlWriter xw, Velsalor.Measurement.Point measurement)
		{
			if(null != xw && null != measurement)
			{
				xw.WriteElementString("Name", measurement.Name);

				xw.WriteElementString("Guid", measurement.Guid.ToString());

				xw.WriteElementString("PositionX", Convert.ToString(measurement.PositionX));
				xw.WriteElementString("PositionY", Convert.ToString(measurement.PositionY));

				int color = measurement.Color.ToArgb();
				xw.WriteElementString("Color", color.ToString());

				int drawSize = measurement.DrawingSize;
				xw.WriteElementString("DrawingSize", drawSize.ToString());
			}
			return true;
		}

		/// <summary>
		/// Writes the wrapper with a numeric Type attribute, then the type's fields. Speed and
		/// Acceleration produce an empty wrapper, and BuildMeasurement builds nothing for them on
		/// load. Returns true in every case.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(XmlWriter xw, string element_name, Velsalor.Measurement.Measurement measurement)
		{
			if(null != xw && null != measurement)
			{  
				xw.WriteStartElement(element_name);

				xw.WriteAttributeString("Type", Convert.ToString(Convert.ToInt32(measurement.Type)));
				switch(measurement.Type)
				{
				case Velsalor.Measurement.Type.Point:
					Save(xw, (Velsalor.Measurement.Point)measurement);
					break;
				case Velsalor.Measurement.Type.Reference:
					Save(xw, (Velsalor.Measurement.Reference)measurement);
					break;
				case Velsalor.Measurement.Type.Distance:
					Save(xw, (Velsalor.Measurement.Distance)measurement);
					break;
				case Velsalor.Measurement.Type.Speed:
					break;
				case Velsalor.Measurement.Type.Acceleration:
					break;
				case Velsalor.Measurement.Type.Line:
					Save(xw, (Velsalor.Measurement.Line)measurement);
					break;
				case Velsalor.Measurement.Type.Angle:
					Save(xw, (Velsalor.Measurement.Angle)measurement);
					break;
				case Velsalor.Measurement.Type.Velocity:
					Save(xw, (Velsalor.Measurement.Velocity)measurement);
					break;
				default:
					break;
				}

				xw.WriteEndElement();
			}
			return true;
		}

		/// <summary>
		/// Writes Color, then Font with Size and 1/0 style attributes and the family name as
		/// element text, then six 1/0 flags. The element names must match
		/// BuildOverlaySequenceParameter.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(XmlWriter xw, OverlaySequenceParameter overlay)
		{
			if(null != xw && null != overlay)
			{
				int color = overlay.Color().ToArgb();
				xw.WriteElementString("Color", color.ToString());

				xw.WriteStartElement("Font");
				xw.WriteAttributeString("Size", Convert.ToString(overlay.Font().Size));
				String bold = overlay.Font().Bold == true ? "1" : "0";
				xw.WriteAttributeString("Bold", Convert.ToString(bold));
				String italic = overlay.Font().Italic == true ? "1" : "0";
				xw.WriteAttributeString("Italic", Convert.ToString(italic));
				String underline = overlay.Font().Underline == true ? "1" : "0";
				xw.WriteAttributeString("Underline", Convert.ToString(underline));
				xw.WriteString(overlay.Font().Name);
				xw.WriteEndElement();

				int resolution = overlay.Resolution() == true ? 1 : 0;
				xw.WriteElementString("Resolution", Convert.ToString(resolution));

				int exposure = overlay.ExposureTime() == true ? 1 : 0;
				xw.WriteElementString("ExposureTime", Convert.ToString(exposure));

				int framerate = overlay.Speed() == true ? 1 : 0;
				xw.WriteElementString("Speed", Convert.ToString(framerate));

				int numberOfImages = overlay.NumberOfImages() == true ? 1 : 0;
				xw.WriteElementString("NumberOfImages", Convert.ToString(numberOfImages));

				int imageNumber = overlay.ImageNumber() == true ? 1 : 0;
				xw.WriteElementString("ImageNumber", Convert.ToString(imageNumber));

				int timestamp = overlay.Timestamp() == true ? 1 : 0;
				xw.WriteElementString("TimeStamp", Convert.ToString(timestamp));
			}
			return true;
		}

		/// <summary>
		/// Stores the logo image inline as base64 text under Data. When the overlay has no image,
		/// no Data element is written and false is returned.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(XmlWriter xw, OverlayLogo overlay)
		{
			String base64 = null;
			bool result = true;

			if(null != xw &&
			   null != overlay)
			{
				Bitmap bmp = overlay.Image();
				if(null != bmp)
				{
					Velsalor.Serialize.Base64.FromBitmap(bmp, ref base64);
					xw.WriteElementString("Data", base64);
				}
				else
				{
					result = false;
				}
			}
			return result; 
		}

		/// <summary>
		/// Writes the text and then its color and font in the same layout as the sequence-parameter
		/// overlay.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(XmlWriter xw, OverlayText overlay)
		{
			if(null != xw && null != overlay)
			{
				xw.WriteElementString("Text", overlay.Text());

				int color = overlay.Color().ToArgb();
				xw.WriteElementString("Color", color.ToString());

				xw.WriteStartElement("Font");
				xw.WriteAttributeString("Size", Convert.ToString(overlay.Font().Size));
				String bold = overlay.Font().Bold == true ? "1" : "0";
				xw.WriteAttributeString("Bold", Convert.ToString(bold));
				String italic = overlay.Font().Italic == true ? "1" : "0";
				xw.WriteAttributeString("Italic", Convert.ToString(italic));
				String underline = overlay.Font().Underline == true ? "1" : "0";
				xw.WriteAttributeString("Underline", Convert.ToString(underline));
				xw.WriteString(overlay.Font().Name);
				xw.WriteEndElement();
			}
			return true;
		}

		/// <summary>
		/// Writes the common fields and then the type-specific ones, all inside one Overlay element
		/// whose numeric Type attribute picks the builder on load. A type outside the three handled
		/// ones is written with the common fields only.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(XmlWriter xw, OverlayBase overlay)
		{
			if(null != xw && null != overlay)
			{
				xw.WriteStartElement("Overlay");
				xw.WriteAttributeString("Type", Convert.ToString(Convert.ToInt32(overlay.Type())));

				xw.WriteElementString("Name", overlay.Name());
				int isShown = overlay.IsShown() == true ? 1 : 0;
				xw.WriteElementString("IsShown", Convert.ToString(isShown));
				xw.WriteElementString("PositionX", Convert.ToString(overlay.PosX()));
				xw.WriteElementString("PositionY", Convert.ToString(overlay.PosY()));
				xw.WriteElementString("Width", Convert.ToString(overlay.Width()));
				xw.WriteElementString("Height", Convert.ToString(overlay.Height()));
				xw.WriteElementString("DrawingSize", Convert.ToString(overlay.DrawingSize));
				switch(overlay.Type())
				{
				case Overlay.Type.TEXT:
					Save(xw, (OverlayText)overlay);
					break;
				case Overlay.Type.LOGO:
					Save(xw, (OverlayLogo)overlay);
					break;
				case Overlay.Type.SEQ_PARAMETER:
					Save(xw, (OverlaySequenceParameter)overlay);
					break;
				default:
					break;
				}
				xw.WriteEndElement();
			}
			return true;
		}

		/// <summary>
		/// Writes one Setup element. It is used for the standalone Setups\&lt;name&gt;.setup files
		/// and inside each footage's Camera element. Returns false only when the writer or the
		/// setup is null.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(XmlWriter xw, CameraSetup setup)
		{
			ROI triggerROI = null;
			bool res = true;
			if(null != xw && null != setup)
			{
				xw.WriteStartElement("Setup");
				xw.WriteElementString("Serial", setup.Serial());
				int deletable = setup.Deletable() == true ? 1 : 0;
				xw.WriteElementString("Deletable", Convert.ToString(deletable));
				xw.WriteElementString("Exposure", Convert.ToString(setup.Exposure()));
				xw.WriteElementString("Model", Convert.ToString(setup.Model()));
				xw.WriteElementString("NumberOfFrames", Convert.ToString(setup.NumberOfFrames()));
				xw.WriteElementString("ResolutionX", Convert.ToString(setup.ResolutionX()));
				xw.WriteElementString("ResolutionY", Convert.ToString(setup.ResolutionY()));
				xw.WriteElementString("Speed", Convert.ToString(setup.Speed()));
				xw.WriteElementString("SyncMode", Convert.ToString(setup.SyncMode()));
				xw.WriteElementString("TriggerPos", Convert.ToString(setup.TriggerPos()));
				xw.WriteElementString("TriggerSource", Convert.ToString(setup.TriggerSource()));

				// The ROI is fetched again before each edge because the one fetched before was
				// disposed in the finally block.
				setup.TriggerROI(ref triggerROI);
				try
				{
					xw.WriteElementString("TriggerROILeft", Convert.ToString(triggerROI.Left()));
				}
				finally
				{
					triggerROI.Dispose();
				}

				setup.TriggerROI(ref triggerROI);
				try
				{
					xw.WriteElementString("TriggerROITop", Convert.ToString(triggerROI.Top()));
				}
				finally
				{
					triggerROI.Dispose();
				}

				setup.TriggerROI(ref triggerROI);
				try
				{
					xw.WriteElementString("TriggerROIRight", Convert.ToString(triggerROI.Right()));
				}
				finally
				{
					triggerROI.Dispose();
				}

				setup.TriggerROI(ref triggerROI);
				try
				{
					xw.WriteElementString("TriggerROIBottom", Convert.ToString(triggerROI.Bottom()));
				}
				finally
				{
					triggerROI.Dispose();
				}

				xw.WriteElementString("TriggerROISensitivity", Convert.ToString(setup.TriggerROISensitivity()));
				xw.WriteElementString("LensApertureID", Convert.ToString(setup.ApertureIndex()));
				xw.WriteElementString("LensFocusPosition", Convert.ToString(setup.FocusPosition()));
				// The multi-slope mode is written as its integer value and cast back to
				// MultiSlopeMode on load.
				xw.WriteElementString("MultiSlopeMode", Convert.ToString((int)setup.MultiSlopeMode()));
				xw.WriteElementString("MultiSlopeDoubleThreshold", Convert.ToString(setup.MultiSlopeDoubleThreshold()));
				xw.WriteElementString("MultiSlopeTripleThreshold", Convert.ToString(setup.MultiSlopeTripleThreshold()));
				xw.WriteEndElement();
			}
			else
			{
				res = false;
			}
			return res;
		}

		/// <summary>
		/// Writes Setups\&lt;name&gt;.setup by way of a temporary &lt;name&gt;-{uuid}.setup in the
		/// same folder, which is then copied over the real file and deleted; an interrupted write
		/// therefore never leaves a half-written file under the real name. The Setups folder is
		/// created when missing. Returns true once the XML is complete, and Save() lists the setup
		/// only then.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Save(CameraSetup setup)
		{
			XmlWriter xmlWriter;
			Velsalor.UUID.GUID uuid;
			XmlWriterSettings settings;
			string filenameU, filenameS;
			string path;
			bool result = false;

			if(null != setup)
			{
				path = m_path + "\\" + "Setups";
				filenameS = setup.Name();
				filenameS = path + "\\" + filenameS + ".setup";
				uuid = new Velsalor.UUID.GUID();
				try
				{
					filenameU = path + "\\" + setup.Name() + "-{" + uuid.Create() + "}" + ".setup";
					Directory.CreateDirectory(path);
					if(true == Directory.Exists(path))
					{
						settings = new XmlWriterSettings();
						settings.Indent = true;
						settings.NewLineOnAttributes = false;
						xmlWriter = XmlWriter.Create(filenameU, settings);
						xmlWriter.WriteStartDocument();
						xmlWriter.WriteStartElement("Velsalor-TimeViewer-Camera-Setup");
						Save(xmlWriter, setup);
						xmlWriter.WriteEndElement();
						xmlWriter.WriteEndDocument();
						xmlWriter.Close();
						result = true;
						// The copy overwrites any older file. Exceptions from the file calls pass
						// to the caller after the finally block has disposed the GUID object.
						File.Copy(filenameU, filenameS, true);
						File.Delete(filenameU);
					}
				}
				finally
				{
					uuid.Dispose();
				}
			}
			return result;
		}

		/// <summary>
		/// Writes Footages\&lt;group&gt;\&lt;group&gt;.fgg with the group's image count and trigger
		/// position, lists each member's name, and saves each member's .footage inside the group
		/// folder, for example Footages\run\run_1\run_1.footage. Uses the same
		/// temporary-file-then-copy step as the other Save methods. Returns true in every case.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Save(FootageGroup footage_group)
		{
			XmlWriter xmlWriter;
			Velsalor.UUID.GUID uuid;
			XmlWriterSettings settings;
			string filenameU, filenameS;
			string path, path_group;
			int n;

			if(null != footage_group)
			{
				path = GetFootageGroupPath();
				path_group = path + "\\" + footage_group.Name();
				filenameS = footage_group.Name();
				filenameS = path_group + "\\" + filenameS + ".fgg";
				uuid = new Velsalor.UUID.GUID();
				try
				{
					filenameU = path_group + "\\" + footage_group.Name() + "-{" + uuid.Create() + "}" + ".fgg";
					Directory.CreateDirectory(path_group);
					if(true == Directory.Exists(path_group))
					{
						settings = new XmlWriterSettings();
						settings.Indent = true;
						settings.NewLineOnAttributes = false;
						xmlWriter = XmlWriter.Create(filenameU, settings);
						xmlWriter.WriteStartDocument();
						xmlWriter.WriteStartElement("Velsalor-TimeViewer-Footage-Group");

						xmlWriter.WriteStartElement("Parameter");
						xmlWriter.WriteElementString("NumberOfImages", Convert.ToString(footage_group.NumberOfImages()));
						xmlWriter.WriteElementString("TriggerPosition", Convert.ToString(footage_group.TriggerPosition()));
						xmlWriter.WriteEndElement();

						xmlWriter.WriteStartElement("Footages");
						n = 0;
						if(0 < footage_group.Count)
						{
							do
							{
								xmlWriter.WriteStartElement("Footage");
								xmlWriter.WriteElementString("Name", footage_group[n].Name());
								xmlWriter.WriteEndElement();
								// Each member file is written while the group XML is still open;
								// the group file moves into place only after all members were
								// written.
								Save(path_group, footage_group[n]);
								n++;
							}while(n < footage_group.Count);
						}
						xmlWriter.WriteEndElement();

						xmlWriter.WriteEndElement();
						xmlWriter.WriteEndDocument();
						xmlWriter.Close();
						File.Copy(filenameU, filenameS, true);
						File.Delete(filenameU);
					}
				}
				finally
				{
					uuid.Dispose();
				}
			}
			return true;
		}

		/// <summary>
		/// Writes &lt;path&gt;\&lt;name&gt;\&lt;name&gt;.footage through a temporary file in the
		/// same folder, which also holds the .bin named by CreateFootageFileName. The sections are
		/// Footage, SettingsProcessing and Camera, followed by Overlays, Measurements,
		/// TrackingObjects and TrackingDataViews, each left out when empty. Returns true in every
		/// case.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Save(string path, Footage footage)
		{
			XmlWriter xmlWriter;
			Velsalor.UUID.GUID uuid;
			XmlWriterSettings settings;
			string filenameU, filenameS;
			string path_footage;
			int i, j, k, n;

			if(null != footage)
			{
				path_footage = footage.Name();
				path_footage = path + "\\" + path_footage;
				filenameS = footage.Name();
				filenameS = path_footage + "\\" + filenameS + ".footage";
				uuid = new Velsalor.UUID.GUID();
				try
				{
					filenameU = path_footage + "\\" + footage.Name() + "-{" + uuid.Create() + "}" + ".footage";
					Directory.CreateDirectory(path_footage);
					if(true == Directory.Exists(path_footage))
					{
						settings = new XmlWriterSettings();
						settings.Indent = true;
						settings.NewLineOnAttributes = false;
						xmlWriter = XmlWriter.Create(filenameU, settings);
						xmlWriter.WriteStartDocument();
						xmlWriter.WriteStartElement("Velsalor-TimeViewer-Footage");

						xmlWriter.WriteStartElement("Footage");
						xmlWriter.WriteElementString("ResolutionX", Convert.ToString(footage.ResolutionX()));
						xmlWriter.WriteElementString("ResolutionY", Convert.ToString(footage.ResolutionY()));
						xmlWriter.WriteElementString("NumberOfImages", Convert.ToString(footage.NumberOfImages()));
						xmlWriter.WriteElementString("BitsPerPixel", Convert.ToString(footage.BitsPerPixel()));
						xmlWriter.WriteElementString("ColorMode", Convert.ToString(footage.ColorMode()));
						xmlWriter.WriteElementString("BayerFormat", Convert.ToString(footage.BayerFormat()));
						xmlWriter.WriteElementString("Exposure", Convert.ToString(footage.ExposureTime()));
						xmlWriter.WriteElementString("TriggerPosition", Convert.ToString(footage.TriggerPosition()));
						xmlWriter.WriteElementString("AcquisitionMode", Convert.ToString(footage.AcquisitionMode()));
						xmlWriter.WriteElementString("NumberOfSequences", Convert.ToString(footage.NumberOfSequences()));
						xmlWriter.WriteElementString("Framerate", Convert.ToString(footage.Framerate()));
						// FramerateReal is invariant. DisplayRotation uses the default culture and
						// may contain a comma, which the loader turns into a dot.
						xmlWriter.WriteElementString("FramerateReal", Convert.ToString(footage.FramerateReal(), CultureInfo.InvariantCulture));
						xmlWriter.WriteElementString("Description", footage.Description());
						xmlWriter.WriteElementString("TimeMarkerReference", Convert.ToString(footage.TimemarkerReference()));
						xmlWriter.WriteElementString("DisplayRotation", Convert.ToString(footage.DisplayRotation()));
						int mirrorHor = footage.DisplayMirrorHorizontal() == true ? 1 : 0;
						// The element name DisplayMirrorHorizonzal is matched letter for letter by
						// the loader.
						xmlWriter.WriteElementString("DisplayMirrorHorizonzal", Convert.ToString(mirrorHor));
						int mirrorVer = footage.DisplayMirrorVertical() == true ? 1 : 0;
						xmlWriter.WriteElementString("DisplayMirrorVertical", Convert.ToString(mirrorVer));
						xmlWriter.WriteElementString("Offset", Convert.ToString(footage.Offset()));
						int sw = footage.TriggeredBySoftware() == true ? 1 : 0;
						xmlWriter.WriteElementString("TriggeredBySoftware", Convert.ToString(sw));
						int slaveSeq = footage.SlaveSequence() == true ? 1 : 0;
						xmlWriter.WriteElementString("Slave", Convert.ToString(slaveSeq));
						xmlWriter.WriteEndElement();

						xmlWriter.WriteStartElement("SettingsProcessing");
						Save(xmlWriter, footage.ProcessingParameter());
						xmlWriter.WriteEndElement();

						xmlWriter.WriteStartElement("Camera");
						xmlWriter.WriteElementString("Name", footage.Name());
						// Camera/Name comes before the Setup element, so the loader has set the
						// name on its temporary setup before copying it.
						Save(xmlWriter, footage.CameraSetup());
						xmlWriter.WriteEndElement();

						k = footage.GetNumberOfOverlays();
						if(0 < k)
						{
							xmlWriter.WriteStartElement("Overlays");
							j = 0;
							if(0 < footage.GetNumberOfOverlays())
							{
								do
								{
									Save(xmlWriter, footage.GetOverlay(j));
									j++;
								}while(j < footage.GetNumberOfOverlays());
							}
							xmlWriter.WriteEndElement();
						} 

						k = footage.GetNumberOfMeasurements();
						if(0 < k)
						{
							xmlWriter.WriteStartElement("Measurements");
							i = 0;
							if(0 < footage.GetNumberOfMeasurements())
							{
								do
								{
									// Measurements are written in list order. Because the loader
									// resolves their point links by name against measurements
									// already read, this order decides which links can be
									// restored.
									Save(xmlWriter, "Measurement", footage.GetMeasurement(i));
									i++;
								}while(i < footage.GetNumberOfMeasurements());
							}
							xmlWriter.WriteEndElement();
						}

						k = footage.GetNumberOfTrackingObjects();
						if(0 < k)
						{
							xmlWriter.WriteStartElement("TrackingObjects");
							i = 0;
							if(0 < footage.GetNumberOfTrackingObjects())
							{
								do
								{
									// Tracking objects may appear in any order, because the loader
									// links them by Guid only after the whole TrackingObjects
									// section is read.
									Save(xmlWriter, "TrackingObject", footage.GetTrackingObject(i));
									i++;
								}while(i < footage.GetNumberOfTrackingObjects());
							}
							xmlWriter.WriteEndElement();
						}

						k = footage.GetNumberOfTrackingDataViews();
						if(0 < k)
						{
							xmlWriter.WriteStartElement("TrackingDataViews");
							n = 0;
							if(0 < footage.GetNumberOfTrackingDataViews())
							{
								do
								{
									Save(xmlWriter, footage.GetTrackingDataView(n));
									n++;
								}while(n < footage.GetNumberOfTrackingDataViews());
							}
							xmlWriter.WriteEndElement();
						}		
						xmlWriter.WriteEndElement();

						xmlWriter.WriteEndDocument();
						xmlWriter.Close();
						File.Copy(filenameU, filenameS, true);
						File.Delete(filenameU);
					}
				}
				finally
				{
					uuid.Dispose();
				}
			}
			return true;
		}

		/// <summary>
		/// Writes straight into the Footages folder, where single footages live; group members are
		/// written into their group folder by Save(FootageGroup). Returns true in every case.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Save(Footage footage)
		{
			if(null != footage)
			{
				string path = GetFootagesPath();
				Save(path, footage);
			}
			return true;
		}

		/// <summary>
		/// Returns false without writing anything when the name or the path is empty. Otherwise it
		/// writes the project file in this order: Project/Version, Cameras with each camera's
		/// settings inline, CameraSetups, SyncGroups inline, Footages and FootageGroups. Each
		/// setup, single footage and group file is rewritten along the way.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Save()
		{
			XmlWriter xmlWriter;
			Velsalor.UUID.GUID uuid;
			XmlWriterSettings settings;
			string filenameU;
			CameraSetup setup;
			FootageGroup group;
			SyncGroup syncGroup;
			Footage footage;
			ProjectCamera camera;
			int m_camera_destop_mode, i;
			bool result = false;

			if(0 < m_name.Length && 0 < m_path.Length)
			{
				string file_output = m_path + "\\" + m_name + ".tvproj";
				uuid = new Velsalor.UUID.GUID();
				try
				{
					// The temporary file sits next to the real one and is copied over it only
					// after the whole document was written.
					filenameU = m_path + "\\" + m_name + "-" + "{" + uuid.Create() + "}" + ".tvproj";
					settings = new XmlWriterSettings();
					settings.Indent = true;
					settings.NewLineOnAttributes = false;
					xmlWriter = XmlWriter.Create(filenameU, settings);
					xmlWriter.WriteStartDocument();
					xmlWriter.WriteStartElement("Velsalor-TimeViewer-Project");

					xmlWriter.WriteStartElement("Project");
					xmlWriter.WriteElementString("Version", Version());
					xmlWriter.WriteEndElement();

					xmlWriter.WriteStartElement("Cameras");	
					i = 0;
					if(0 < m_cameras.Count)
					{
						do
						{
							camera = m_cameras[i];
							xmlWriter.WriteStartElement("Camera");
							xmlWriter.WriteElementString("Name", camera.Name());
							xmlWriter.WriteElementString("Serial", camera.Serial());
							xmlWriter.WriteElementString("Model", Convert.ToString((int)camera.Model()));
							xmlWriter.WriteStartElement("ProjectSettings");
							// SoftwareFPN is written as 1 or 0 and read back with
							// ReadElementContentAsBoolean, which accepts both.
							m_camera_destop_mode = camera.SoftwareFPN() == true ? 1 : 0;
							xmlWriter.WriteElementString("SoftwareFPN", Convert.ToString(m_camera_destop_mode));
							Save(xmlWriter, camera.ProcessingParameter());
							xmlWriter.WriteEndElement();
							xmlWriter.WriteEndElement();
							i++;
						}while(i < m_cameras.Count);
					}
					xmlWriter.WriteEndElement();

					xmlWriter.WriteStartElement("CameraSetups");
					i = 0;
					if(0 < m_cameraSetups.Count)
					{
						do
						{
							setup = GetCameraSetup(i);
							// A setup's name is listed only when its own file was written, which
							// Save(setup) reports when the setup is not null and the Setups folder
							// exists.
							if(true == Save(setup))
							{
								xmlWriter.WriteStartElement("CameraSetup");
								xmlWriter.WriteElementString("Name", setup.Name());
								xmlWriter.WriteEndElement();
							}
							i++;
						}while(i < m_cameraSetups.Count);
					}
					xmlWriter.WriteEndElement();

					xmlWriter.WriteStartElement("SyncGroups");
					i = 0;
					if(0 < m_syncGroups.Count)
					{
						do
						{
							syncGroup = GetSyncGroup(i);
							Save(xmlWriter, syncGroup);
							i++;
						}while(i < m_syncGroups.Count);
					}
					xmlWriter.WriteEndElement();

					xmlWriter.WriteStartElement("Footages");
					i = 0;
					if(0 < m_footages.Count)
					{
						do
						{
							group = GetFootageGroup(i);
							// A group holding exactly one footage of the group's own name is
							// stored as a plain footage under Footages. Other non-empty groups go
							// under FootageGroups below. A group with zero footages is written to
							// neither list, so it does not survive a save and reload.
							if(group.Count == 1 && 0 == group.Name().CompareTo(group[0].Name()))
							{
								footage = group[0];
								if(null != footage)
								{
									string path = GetFootagesPath();
									Save(path, footage);
								}
								xmlWriter.WriteStartElement("Footage");
								xmlWriter.WriteElementString("Name", group[0].Name());
								xmlWriter.WriteEndElement();
							}
							i++;
						}while(i < m_footages.Count);
					}
					xmlWriter.WriteEndElement();

					xmlWriter.WriteStartElement("FootageGroups");
					i = 0;
					if(0 < m_footages.Count)
					{
						do
						{
							group = GetFootageGroup(i);
							// Only non-empty groups that are not single footages are listed here.
							// Single footages were already listed in the Footages section, and a
							// group is added to this list only when its .fgg file was written.
							if(group.Count > 1 || (group.Count == 1 && 0 != group.Name().CompareTo(group[0].Name())))
							{     
								if(true == Save(group))
								{
									xmlWriter.WriteStartElement("FootageGroup");
									xmlWriter.WriteElementString("Name", group.Name());
									xmlWriter.WriteEndElement();
								}
							}
							i++;
						}while(i < m_footages.Count);
					}
					xmlWriter.WriteEndElement();

					xmlWriter.WriteEndElement();
					xmlWriter.WriteEndDocument();
					xmlWriter.Close();
					result = true;
					File.Copy(filenameU, file_output, true);
					File.Delete(filenameU);
				}
				finally
				{
					uuid.Dispose();
				}
			}
					
			return result;
		}

		/// <summary>
		/// Single footages live in Footages\&lt;name&gt;. This returns the same folder as
		/// GetFootageGroupPath.
		/// </summary>
		public String GetFootagesPath()
		{
			return m_path + "\\" + "Footages";
		}

		/// <summary>
		/// The same Footages folder as GetFootagesPath, so group folders and single-footage folders
		/// lie side by side in it.
		/// </summary>
		public String GetFootageGroupPath()
		{
			return m_path + "\\" + "Footages";
		}

		/// <summary>
		/// With path D:\proj and title run this gives D:\proj\Footages\run\run.bin, the .bin path
		/// that BuildCameraFootage(string) checks.
		/// </summary>
		public String CreateFootageFileName(String title)
		{
			string sep = "\\";
			return m_path + sep + "Footages" + sep + title + sep + title + ".bin";
		}

		/// <summary>
		/// With footage run_2 and group run this gives Footages\run\run_2\run_2.bin, one folder per
		/// member inside the group folder.
		/// </summary>
		public String CreateFootageFileNameForGroup(String footage_name, String group_name)
		{
			string sep = "\\";
			return GetFootageGroupPath() + sep + group_name + sep + footage_name + sep + footage_name + ".bin";
		}

		/// <summary>
		/// Gives Footages\&lt;title&gt;\&lt;title&gt;_&lt;n&gt;.bin, directly in the group folder.
		/// CreateFootageGroup names member files through CreateFootageFileNameForGroup instead.
		/// </summary>
		public String CreateFootageGroupFileName(String title, int footage_no)
		{
			String filename;
			int n = footage_no;
			string sep = "\\";
			filename = m_path + sep + "Footages" + sep + title + sep + title + "_" + n.ToString() + ".bin";
			return filename;
		}

		/// <summary>
		/// Compares the name against group names, which for single footages equal the footage name;
		/// the names of members inside groups are not searched. The loop stops at the first match
		/// or after the last group.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool FootageExist(String name)
		{
			int j;
			bool found = false;
			j = 0;
			if(0 < m_footages.Count)
			{
				while(false == found)
				{
					bool isFootage = m_footages[j].Name().CompareTo(name) == 0;
					found = isFootage;
					j++;
					if(j >= m_footages.Count)
					{
						break;
					}
				}
			} 
			return found;
		}

		/// <summary>
		/// True when any setup's name compares equal, checked from first to last; false for an
		/// empty list.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool SetupExist(String name)
		{
			int i;
			bool result, found;
			CameraSetup setup = null;
			found = false;
			i = 0;
			if(0 < m_cameraSetups.Count)
			{
				while(false == found)
				{
					setup = m_cameraSetups[i];
					result = setup.Name().CompareTo(name) == 0;
					found = result;
					i++;
					if(i >= m_cameraSetups.Count)
					{
						break;
					}
				}
			}     
			return found;
		}

		/// <summary>
		/// Walks from the last index down, so RemoveAt never shifts an element that is still to be
		/// visited. Each setup is disposed before it is removed.
		/// </summary>
		private void ClearCameraSetups()
		{
			int j;
			IDisposable setup;
			List<CameraSetup> setups = m_cameraSetups;
			if(null != setups)
			{
				j = setups.Count - 1;
				if(j >= 0)
				{
					do
					{
						setup = m_cameraSetups[j];
						if(null != setup)
						{
							setup.Dispose();
						}
						m_cameraSetups.RemoveAt(j);
						j--;

					}while(j >= 0);
				}
			}	
		}

		/// <summary>
		/// Disposes and removes every footage, last first, then disposes the emptied group and
		/// removes it from m_footages.
		/// </summary>
		private void ClearSequences()
		{
			int j, i;
			FootageGroup group;
			IDisposable footage;
			List<FootageGroup> groups = m_footages;
			if(null != groups)
			{
				i = groups.Count - 1;
				if(i >= 0)
				{
					do
					{
						group = m_footages[i];
						j = group.Count - 1;
						if(j >= 0)
						{
							do
							{
								footage = group[j];
								if(null != footage)
								{
									footage.Dispose();
								}
								group.RemoveAt(j);
								j--;
							}while(j >= 0);
						}
						if(null != group)
						{
							group.Dispose();
						}
						m_footages.RemoveAt(i);
						i--;
					}while(i >= 0);
				}
			}		
		}

		/// <summary>
		/// Disposes and removes every camera from the end backwards.
		/// </summary>
		private void ClearCameras()
		{
			int i;
			List<ProjectCamera> cameras;
			IDisposable camera;
			cameras = m_cameras;
			if(null != cameras)
			{
				i = cameras.Count - 1;
				if(i >= 0)
				{
					do
					{
						camera = m_cameras[i];
						if(null != camera)
						{
							camera.Dispose();
						}
						m_cameras.RemoveAt(i);
						i--;

					}while(i >= 0);
				}
			}
		}

		/// <summary>
		/// Disposes and removes every sync group from the end backwards.
		/// </summary>
		private void ClearSymchronizationGroups()
		{
			int i;
			List<SyncGroup> groups;
			IDisposable group;
			groups = m_syncGroups;
			if(null != groups)
			{
				i = groups.Count - 1;
				if(i >= 0)
				{
					do
					{
						group = m_syncGroups[i];
						if(null != group)
						{
							group.Dispose();
						}
						m_syncGroups.RemoveAt(i);
						i--;

					}while(i >= 0);
				}
			}
		}

		/// <summary>
		/// Deletes Footages\&lt;name&gt; recursively, which takes the .footage and .bin files with
		/// it. True only when the folder existed and is gone afterwards; a missing folder gives
		/// false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Delete(Footage footage)
		{
			String path;
			bool result = false;

			if(null != footage)
			{
				string folder = GetFootagesPath();
				string name = footage.Name();
				path = folder + "\\" + name;
				if(Directory.Exists(path))
				{
					Directory.Delete(path, true);
					result = Directory.Exists(path) == false ? true :  false;
				}
			}
			return result;
		}

		/// <summary>
		/// Deletes Setups\&lt;name&gt;.setup. True only when the file existed and is gone
		/// afterwards.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool Delete(CameraSetup setup)
		{
			String path;
			bool result = false;

			if(null != setup)
			{
				string folder = m_path + "\\" + "Setups";
				string name = setup.Name();
				path = folder + "\\" + name + ".setup";
				if(File.Exists(path))
				{
					File.Delete(path);
					result = File.Exists(path) == false ? true : false;
				}
			}
			return result;
		}

		/// <summary>
		/// Deletes Footages\&lt;group&gt;\&lt;footage&gt; recursively and leaves the group folder
		/// and its .fgg file in place.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool DeleteFromGroup(FootageGroup group, Footage footage)
		{
			String path;
			bool result = false;

			if(null != footage && null != group)
			{
				path = GetFootageGroupPath() + "\\" + group.Name() + "\\" + footage.Name();
				if(Directory.Exists(path))
				{
					Directory.Delete(path, true);
					result = Directory.Exists(path) == false ? true : false;
				}
			}
			return result;
		}

		/// <summary>
		/// Reads the children of one Setup element, in any order, into setup and returns false on
		/// an unknown element name. Each ReadElementContentAs call leaves the reader after the
		/// element's end tag, on the whitespace that Save's indented output puts there, and the
		/// Read in the loop condition moves to the next element. The loop ends on the Setup end
		/// tag, the first node that is not a start element.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildCameraSetup(XmlReader xr, CameraSetup setup)
		{
			ROI roi = null, roiTop = null, roiRight = null, roiBottom = null;
			bool success = true;
			if(null != xr && null != setup)
			{
				if(true == xr.Read())
				{
					do
					{
						if(false == success)
						{
							break;
						}
						if(true == xr.IsStartElement())
						{
							if(0 == xr.Name.CompareTo("Serial"))
							{
								setup.Serial(xr.ReadElementContentAsString());
							}
							else if(0 == xr.Name.CompareTo("Deletable"))
							{
								setup.Deletable(xr.ReadElementContentAsBoolean());
							}
							else if(0 == xr.Name.CompareTo("Exposure"))
							{
								setup.Exposure(xr.ReadElementContentAsInt());
							}
							else if(0 == xr.Name.CompareTo("Model"))
							{
								setup.Model(xr.ReadElementContentAsInt());
							}
							else if(0 == xr.Name.CompareTo("NumberOfFrames"))
							{
								setup.NumberOfFrames(xr.ReadElementContentAsInt());
							}
							else if(0 == xr.Name.CompareTo("ResolutionX"))
							{
								setup.ResolutionX(xr.ReadElementContentAsInt());
							}
							else if(0 == xr.Name.CompareTo("ResolutionY"))
							{
								setup.ResolutionY(xr.ReadElementContentAsInt());
							}
							else if(0 == xr.Name.CompareTo("Speed"))
							{
								setup.Speed(xr.ReadElementContentAsInt());
							}
							else if(0 == xr.Name.CompareTo("SyncMode"))
							{
								setup.SyncMode(xr.ReadElementContentAsInt());
							}
							else if(0 == xr.Name.CompareTo("TriggerPos"))
							{
								setup.TriggerPos(xr.ReadElementContentAsInt());
							}
							else if(0 == xr.Name.CompareTo("TriggerSource"))
							{
								setup.TriggerSource(xr.ReadElementContentAsInt());
							}
							else if(0 == xr.Name.CompareTo("TriggerROILeft"))
							{
								// The setup's current ROI is fetched, one edge is changed, and a
								// new ROI built from it is stored back. The fetched one is then
								// disposed, so each edge builds on the edges stored before it.
								setup.TriggerROI(ref roi); // create copy of roi
								try
								{
									roi.Left(xr.ReadElementContentAsInt());
									setup.TriggerROI(new ROI(roi));
								}
								finally
								{
									roi.Dispose();
								}
							}
							else if(0 == xr.Name.CompareTo("TriggerROITop"))
							{
								setup.TriggerROI(ref roiTop); // create copy of roi
								try
								{
									roiTop.Top(xr.ReadElementContentAsInt());
									setup.TriggerROI(new ROI(roiTop));
								}
								finally
								{
									roiTop.Dispose();
								}

							}
							else if(0 == xr.Name.CompareTo("TriggerROIRight"))
							{
								setup.TriggerROI(ref roiRight); // create copy of roi
								try
								{
									roiRight.Right(xr.ReadElementContentAsInt());
									setup.TriggerROI(new ROI(roiRight));
								}
								finally
								{
									roiRight.Dispose();
								}

							}
							else if(0 == xr.Name.CompareTo("TriggerROIBottom"))
							{
								setup.TriggerROI(ref roiBottom); // create copy of roi
								try
								{
									roiBottom.Bottom(xr.ReadElementContentAsInt());
									setup.TriggerROI(new ROI(roiBottom));
								}
								finally
								{
									roiBottom.Dispose();
								}

							}
							else if(0 == xr.Name.CompareTo("TriggerROISensitivity"))
							{
								int value = xr.ReadElementContentAsInt();
								setup.TriggerROISensitivity(value);
							}
							else if(0 == xr.Name.CompareTo("LensApertureID"))
							{
								setup.ApertureIndex(xr.ReadElementContentAsInt());
							}
							else if(0 == xr.Name.CompareTo("LensFocusPosition"))
							{
								setup.FocusPosition(xr.ReadElementContentAsInt());
							}

							else if(0 == xr.Name.CompareTo("MultiSlopeMode"))
							{
								// The stored integer is cast straight back to MultiSlopeMode,
								// mirroring the (int) cast in Save.
								setup.MultiSlopeMode((Velsalor.Device.Camera.MultiSlopeMode)xr.ReadElementContentAsInt());
							}

							else if(0 == xr.Name.CompareTo("MultiSlopeDoubleThreshold"))
							{
								setup.MultiSlopeDoubleThreshold(xr.ReadElementContentAsInt());
							}

							else if(0 == xr.Name.CompareTo("MultiSlopeTripleThreshold"))
							{
								setup.MultiSlopeTripleThreshold(xr.ReadElementContentAsInt());
							}
							else
							{
								// An unexpected child element marks the whole setup as failed and
								// ends the loop.
								success = false;
							}
						}
						else
						{
							break;
						}
					}while(true == xr.Read());
				}
			}
			else
			{
				success = false;
			}
			return success;
		}

		/// <summary>
		/// Reads Setups\&lt;name&gt;.setup into a new setup and always appends that setup to
		/// m_cameraSetups. A missing file, a wrong root element, or a second element other than
		/// Setup marks it SetNotAvailable instead of dropping it, so the name stays in the project.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildCameraSetup(string name)
		{
			XmlReader xr;
			bool success = true;
			if(null != name)
			{
				CameraSetup cameraSetup = new CameraSetup();
				String filename;

				filename = m_path + "\\" + "Setups";
				filename = filename + "\\" + name + ".setup";

				cameraSetup.Name(name);
				if(false == File.Exists(filename))
				{
					success = false;
				}
				else
				{
					xr = XmlReader.Create(filename);
					if(null == xr)
					{
						success = false;
					}
					else
					{
						// The first Read is on the XML declaration; IsStartElement then moves to
						// the root element, which must be the setup root.
						xr.Read();
						if(xr.IsStartElement())
						{
							success = 0 == xr.Name.CompareTo("Velsalor-TimeViewer-Camera-Setup") ? success : false;
						}
						// This Read moves off the root to the whitespace before Setup, and
						// IsStartElement then moves on to Setup.
						xr.Read();
						if(true == xr.IsStartElement() && 0 != xr.Name.CompareTo("Setup"))
						{
							success = false;
						}
						else if(true == success)
						{
							success = BuildCameraSetup(xr, cameraSetup);
						}
					}
					xr.Close();
				}
				if(false == success)
				{
					cameraSetup.SetNotAvailable();
				}
				m_cameraSetups.Add(cameraSetup);
			}
			return success;
		}

		/// <summary>
		/// Creates the overlay that matches the Type attribute and fills it from the element's
		/// children. The builders' success flags are not passed on, and true is returned in every
		/// case.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildOverlay(XmlReader xr, ref OverlayBase overlay, int type)
		{
			OverlayText txt = null;
			OverlayLogo logo = null;
			OverlaySequenceParameter param = null;

			switch(type)
			{
			case (int)Overlay.Type.TEXT:
				// create overlay	
				txt = new OverlayText();
				// build overlay
				BuildOverlayText(xr, ref txt);
				// assign overlay
				overlay = txt;
				break;

			case (int)Overlay.Type.LOGO:
				// create overlay
				logo = new OverlayLogo();
				// build overlay
				BuildOverlayLogo(xr, ref logo);
				// assign overlay
				overlay = logo;
				break;       

			case (int)Overlay.Type.SEQ_PARAMETER:
				param = new OverlaySequenceParameter();
				// build overlay
				BuildOverlaySequenceParameter(xr, ref param);
				// assign overlay
				overlay = param;
				break;

			default:
				break;
			}
			return true;
		}

		/// <summary>
		/// Called with the reader on the Overlay start tag. The first Read enters its children, and
		/// the loop reads them until the Overlay end tag or an unknown name, which returns false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildOverlayText(XmlReader xr, ref OverlayText overlay)
		{
			int style;
			bool success = true;

			if(null != xr && null != overlay)
			{
				if(true == xr.Read())
				{
					while(true == success && true == xr.IsStartElement())
					{
						if(0 == xr.Name.CompareTo("Name"))
						{
							overlay.Name(xr.ReadElementContentAsString());
						}
						else if(0 == xr.Name.CompareTo("IsShown"))
						{
							overlay.Show(xr.ReadElementContentAsBoolean());
						}
						else if(0 == xr.Name.CompareTo("Text"))
						{
							overlay.Text(xr.ReadElementContentAsString());
						}
						else if(0 == xr.Name.CompareTo("PositionX"))
						{
							overlay.PosX(xr.ReadElementContentAsInt());
						}
						else if(0 == xr.Name.CompareTo("PositionY"))
						{
							overlay.PosY(xr.ReadElementContentAsInt());
						}
						else if(0 == xr.Name.CompareTo("Width"))
						{
							overlay.Width(xr.ReadElementContentAsInt());
						}
						else if(0 == xr.Name.CompareTo("Height"))
						{
							overlay.Height(xr.ReadElementContentAsInt());
						}
						else if(0 == xr.Name.CompareTo("DrawingSize"))
						{
							overlay.DrawingSize = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("Color"))
						{
							Color color = Color.FromArgb(xr.ReadElementContentAsInt());
							overlay.Color(color);
						}
						else if(0 == xr.Name.CompareTo("Font"))
						{
							Font font;
							style = 0;
							// GetAttribute is read while the reader is still on Font, before
							// ReadElementContentAsString moves past it. Style starts at 0, and
							// each attribute that is not zero adds its flag: Bold=1, Italic=0,
							// Underline=1 gives Bold|Underline.
							double size = Convert.ToDouble(xr.GetAttribute("Size"));
							style = Convert.ToInt32(xr.GetAttribute("Bold")) == 0 ? style : style | (int)System.Drawing.FontStyle.Bold;
							if(Convert.ToInt32(xr.GetAttribute("Italic")) != 0)
							{
								style |= (int)System.Drawing.FontStyle.Italic;
							}
							if(Convert.ToInt32(xr.GetAttribute("Underline")) != 0)
							{
								style |= (int)System.Drawing.FontStyle.Underline;
							}
							font = new Font(xr.ReadElementContentAsString(), (float)size, (System.Drawing.FontStyle)style);
							overlay.Font(font);
						}
						else
						{
							success = false;
						}
						if(false == xr.Read())
						{
							break;
						}
					}
				}
			}
			return success;
		}

		/// <summary>
		/// Same loop as the text overlay. The Data element's base64 text becomes the overlay image
		/// through Base64.ToBitmap.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildOverlayLogo(XmlReader xr, ref OverlayLogo overlay)
		{
			String base64;
			bool success = true;
			Bitmap img = null;

			if(null != xr && null != overlay)
			{
				if(true == xr.Read())
				{
					while(true == success && true == xr.IsStartElement())
					{
						if(0 == xr.Name.CompareTo("Name"))
						{
							overlay.Name(xr.ReadElementContentAsString());
						}
						else if(0 == xr.Name.CompareTo("IsShown"))
						{
							overlay.Show(xr.ReadElementContentAsBoolean());
						}
						else if(0 == xr.Name.CompareTo("PositionX"))
						{
							overlay.PosX(xr.ReadElementContentAsInt());
						}
						else if(0 == xr.Name.CompareTo("PositionY"))
						{
							overlay.PosY(xr.ReadElementContentAsInt());
						}
						else if(0 == xr.Name.CompareTo("Width"))
						{
							overlay.Width(xr.ReadElementContentAsInt());
						}
						else if(0 == xr.Name.CompareTo("Height"))
						{
							overlay.Height(xr.ReadElementContentAsInt());
						}
						else if(0 == xr.Name.CompareTo("DrawingSize"))
						{
							overlay.DrawingSize = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("Data"))
						{
							img = null;
							base64 = xr.ReadElementContentAsString();
							Velsalor.Serialize.Base64.ToBitmap(base64, ref img);
							overlay.Image(img);
						}
						else
						{
							success = false;
						}
						if(false == xr.Read())
						{
							break;
						}
					}
				}
			}
			return success;
		}

		/// <summary>
		/// Reads the same common fields as the other overlays, plus the six display flags written
		/// by the matching Save overload.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildOverlaySequenceParameter(XmlReader xr, ref OverlaySequenceParameter overlay)
		{
			int style;
			bool success = true;
			Font font;
			double size;
			Color color;
			String text = null;

			if(null != xr && null != overlay)
			{
				if(true == xr.Read())
				{
					while(true == success && true == xr.IsStartElement())
					{
						if(0 == xr.Name.CompareTo("Name"))
						{
							overlay.Name(xr.ReadElementContentAsString());
						}
						else if(0 == xr.Name.CompareTo("IsShown"))
						{
							overlay.Show(xr.ReadElementContentAsBoolean());
						}
						else if(0 == xr.Name.CompareTo("PositionX"))
						{
							overlay.PosX(xr.ReadElementContentAsInt());
						}
						else if(0 == xr.Name.CompareTo("PositionY"))
						{
							overlay.PosY(xr.ReadElementContentAsInt());
						}
						else if(0 == xr.Name.CompareTo("Width"))
						{
							overlay.Width(xr.ReadElementContentAsInt());
						}
						else if(0 == xr.Name.CompareTo("Height"))
						{
							overlay.Height(xr.ReadElementContentAsInt());
						}
						else if(0 == xr.Name.CompareTo("DrawingSize"))
						{
							overlay.DrawingSize = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("Color"))
						{
							color = Color.FromArgb(xr.ReadElementContentAsInt());
							overlay.Color(color);
						}
						else if(0 == xr.Name.CompareTo("Font"))
						{
							style = 0;
							size = Convert.ToDouble(xr.GetAttribute("Size"));
							style = Convert.ToInt32(xr.GetAttribute("Bold")) == 0 ? style : style | (int)System.Drawing.FontStyle.Bold;
							if(Convert.ToInt32(xr.GetAttribute("Italic")) != 0)
							{
								style |= (int)System.Drawing.FontStyle.Italic;
							}
							if(Convert.ToInt32(xr.GetAttribute("Underline")) != 0)
							{
								style |= (int)System.Drawing.FontStyle.Underline;
							}
							font = new Font(xr.ReadElementContentAsString(), (float)size, (System.Drawing.FontStyle)style);
							overlay.Font(font);
						}
						else if(0 == xr.Name.CompareTo("Resolution"))
						{
							overlay.Resolution(xr.ReadElementContentAsBoolean());
						}
						else if(0 == xr.Name.CompareTo("ExposureTime"))
						{
							overlay.ExposureTime(xr.ReadElementContentAsBoolean());
						}
						else if(0 == xr.Name.CompareTo("Speed"))
						{
							overlay.Speed(xr.ReadElementContentAsBoolean());
						}
						else if(0 == xr.Name.CompareTo("NumberOfImages"))
						{
							overlay.NumberOfImages(xr.ReadElementContentAsBoolean());
						}
						else if(0 == xr.Name.CompareTo("ImageNumber"))
						{
							overlay.ImageNumber(xr.ReadElementContentAsBoolean());
						}
						else if(0 == xr.Name.CompareTo("TimeStamp"))
						{
							overlay.Timestamp(xr.ReadElementContentAsBoolean());
						}
						else if(0 == xr.Name.CompareTo("Text"))
						{
							Velsalor.Serialize.Base64.ToStringUnicode(xr.ReadElementContentAsString(), ref text);
						}
						else
						{
							success = false;
						}
						if(false == xr.Read())
						{
							break;
						}
					}
				}
			}
			return success;
		}

		/// <summary>
		/// Creates the measurement that matches the Type attribute and fills it. The footage is
		/// passed so that the builders can link P1, P2 and Reference by name to measurements
		/// already added to it. Speed, Acceleration and unknown types leave measurement as the
		/// caller gave it. Returns true in every case.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildMeasurement(XmlReader xr, ref Velsalor.Measurement.Measurement measurement, int type, Footage footage)
		{        
			Velsalor.Measurement.Point points = null;
			Velsalor.Measurement.Line line = null;
			Velsalor.Measurement.Reference reference = null;
			Velsalor.Measurement.Distance distance = null;
			Velsalor.Measurement.Velocity velocity = null;  
			Velsalor.Measurement.Angle angle = null;

			switch(type)
			{
			case (int)Velsalor.Measurement.Type.Point:

				points = new Velsalor.Measurement.Point();
				BuildMeasurementPoint(xr, ref points);
				measurement = points;
				break;

			case (int)Velsalor.Measurement.Type.Reference:

				reference = new Velsalor.Measurement.Reference();
				BuildMeasurementReference(xr, ref reference, footage);
				measurement = reference;
				break;

			case (int)Velsalor.Measurement.Type.Distance:
				distance = new Velsalor.Measurement.Distance();
				BuildMeasurementDistance(xr, ref distance, footage);
				measurement = distance;
				break;

			case (int)Velsalor.Measurement.Type.Speed:
			case (int)Velsalor.Measurement.Type.Acceleration:
					break;

			case (int)Velsalor.Measurement.Type.Line:

				line = new Velsalor.Measurement.Line();
				BuildMeasurementLine(xr, ref line, footage);
				measurement = line;
				break;

			case (int)Velsalor.Measurement.Type.Angle:

				angle = new Velsalor.Measurement.Angle();
				BuildMeasurementAngle(xr, ref angle, footage);
				measurement = angle; 
				break;

			case (int)Velsalor.Measurement.Type.Velocity:

				velocity = new Velsalor.Measurement.Velocity();
				BuildMeasurementVelocity(xr, ref velocity, footage);
				measurement = velocity;				
				break;

			default:
				break;
			}
			return true;
		}

		/// <summary>
		/// Reads the fields of a point measurement until its end tag; an unknown element name
		/// returns false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildMeasurementPoint(XmlReader xr, ref Velsalor.Measurement.Point measurement)
		{
			bool success = true;
			if(null != xr && null != measurement)
			{
				if(true == xr.Read())
				{
					while(true == success && true == xr.IsStartElement())
					{
						if(0 == xr.Name.CompareTo("Name"))
						{
							measurement.Name = xr.ReadElementContentAsString();
						}
						else if(0 == xr.Name.CompareTo("Guid"))
						{
							// Parsed with the Guid constructor, which accepts the default "D" form
							// that Guid.ToString writes.
							Guid guid = new Guid(xr.ReadElementContentAsString());
							measurement.Guid = guid;
						}
						else if(0 == xr.Name.CompareTo("PositionX"))
						{
							measurement.PositionX = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("PositionY"))
						{
							measurement.PositionY = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("Color"))
						{
							Color color = Color.FromArgb(xr.ReadElementContentAsInt());
							measurement.Color = color;
						}
						else if(0 == xr.Name.CompareTo("DrawingSize"))
						{
							measurement.DrawingSize = xr.ReadElementContentAsInt();
						}
						else
						{
							success = false;
						}
						if(false == xr.Read())
						{
							break;
						}
					}
				}
			}
			return success;
		}

		/// <summary>
		/// Reads a line measurement. Each point's name is looked up among the footage's
		/// measurements of type Point, taking the first with that name, and an empty name sets the
		/// point to null. A name with no match leaves the point as it was.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildMeasurementLine(XmlReader xr, ref Velsalor.Measurement.Line measurement, Footage footage)
		{
			Velsalor.Measurement.Measurement measurementP2, measurementP1;
			String name;
			String nameP1, nameP2;
			int j, i;
			bool success = true;

			if(null != xr && null != measurement)
			{
				if(true == xr.Read())
				{
					while(true == success && true == xr.IsStartElement())
					{
						if(0 == xr.Name.CompareTo("Name"))
						{
							measurement.Name = xr.ReadElementContentAsString();
						}
						else if(0 == xr.Name.CompareTo("Guid"))
						{
							Guid guid = new Guid(xr.ReadElementContentAsString());
							measurement.Guid = guid;
						}
						else if(0 == xr.Name.CompareTo("P1"))
						{
							nameP1 = xr.ReadElementContentAsString();
							if(0 < nameP1.Length)
							{
								j = 0;
								if(0 != footage.GetNumberOfMeasurements())
								{
									do
									{
										measurementP1 = footage.GetMeasurement(j);
										if(null != measurementP1)
										{
											if(Velsalor.Measurement.Type.Point == measurementP1.Type)
											{
												name = measurementP1.Name;
												if(0 == name.CompareTo(nameP1))
												{
													measurement.P1 = (Velsalor.Measurement.Point)measurementP1;
													break;
												}
											}
										}
										j++;
									}while(j < footage.GetNumberOfMeasurements());
								}
							}
							else
							{
								measurement.P1 = null;
							}
						}
						else if(0 == xr.Name.CompareTo("P1_Pos_X"))
						{
							// The position goes into whatever P1 holds at this moment, so the P1
							// element has to come before P1_Pos_X, which is the order Save writes.
							measurement.P1.PositionX = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P1_Pos_Y"))
						{
							measurement.P1.PositionY = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P2"))
						{
							nameP2 = xr.ReadElementContentAsString();
							if(0 < nameP2.Length)
							{
								i = 0;
								if(0 != footage.GetNumberOfMeasurements())
								{
									do
									{
										measurementP2 = footage.GetMeasurement(i);
										if(null != measurementP2)
										{
											if(Velsalor.Measurement.Type.Point == measurementP2.Type)
											{
												name = measurementP2.Name;
												if(0 == name.CompareTo(nameP2))
												{
													measurement.P2 = (Velsalor.Measurement.Point)measurementP2;
													break;
												}
											}
										}
										i++;
									}while(i < footage.GetNumberOfMeasurements());
								}
							}
							else
							{
								measurement.P2 = null;
							}
						}
						else if(0 == xr.Name.CompareTo("P2_Pos_X"))
						{
							measurement.P2.PositionX = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P2_Pos_Y"))
						{
							measurement.P2.PositionY = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("Color"))
						{
							Color color = Color.FromArgb(xr.ReadElementContentAsInt());
							measurement.Color = color;
						}
						else if(0 == xr.Name.CompareTo("DrawingSize"))
						{
							measurement.DrawingSize = xr.ReadElementContentAsInt();
						}
						else
						{
							success = false;
						}
						if(false == xr.Read())
						{
							break;
						}
					}
				}
			}
			return success;
		}

		/// <summary>
		/// Reads a reference measurement: Unit, a RefValue in XML number form, and two points
		/// resolved by name as in BuildMeasurementLine.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)] 
		private bool BuildMeasurementReference(XmlReader xr, ref Velsalor.Measurement.Reference measurement, Footage footage)
		{
			Velsalor.Measurement.Measurement measurementP1, measurementP2;
			String name;
			String nameP1, nameP2;
			int i, j;
			bool success = true;

			if(null != xr && null != measurement)
			{
				if(true == xr.Read())
				{
					while(true == success && true == xr.IsStartElement())
					{
						if(0 == xr.Name.CompareTo("Name"))
						{
							measurement.Name = xr.ReadElementContentAsString();
						}
						else if(0 == xr.Name.CompareTo("Guid"))
						{
							Guid guid = new Guid(xr.ReadElementContentAsString());
							measurement.Guid = guid;
						}
						else if(0 == xr.Name.CompareTo("Unit"))
						{
							measurement.Unit = xr.ReadElementContentAsString();
						}
						else if(0 == xr.Name.CompareTo("RefValue"))
						{
							measurement.ReferenceValue = xr.ReadElementContentAsDouble();
						}
						else if(0 == xr.Name.CompareTo("P1"))
						{
							nameP1 = xr.ReadElementContentAsString();
							if(0 < nameP1.Length)
							{
								j = 0;
								if(0 != footage.GetNumberOfMeasurements())
								{
									do
									{
										measurementP1 = footage.GetMeasurement(j);
										if(null != measurementP1)
										{
											if(Velsalor.Measurement.Type.Point == measurementP1.Type)
											{
												name = measurementP1.Name;
												if(0 == name.CompareTo(nameP1))
												{
													measurement.P1 = (Velsalor.Measurement.Point)measurementP1;
													break;
												}
											}
										}
										j++;
									}while(j < footage.GetNumberOfMeasurements());
								}
							}
							else
							{
								measurement.P1 = null;
							}
						}
						else if(0 == xr.Name.CompareTo("P1_Pos_X"))
						{
							measurement.P1.PositionX = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P1_Pos_Y"))
						{
							measurement.P1.PositionY = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P2"))
						{
							nameP2 = xr.ReadElementContentAsString();
							if(0 < nameP2.Length)
							{       
								i = 0;
								if(0 != footage.GetNumberOfMeasurements())
								{							
									do
									{
										measurementP2 = footage.GetMeasurement(i);
										if(null != measurementP2)
										{
											if(Velsalor.Measurement.Type.Point == measurementP2.Type)
											{
												name = measurementP2.Name;
												if(0 == name.CompareTo(nameP2))
												{
													measurement.P2 = (Velsalor.Measurement.Point)measurementP2;
													break;
												}
											}
										}
										i++;
									}while(i < footage.GetNumberOfMeasurements());
								}
							}
							else
							{
								measurement.P2 = null;
							}
						}
						else if(0 == xr.Name.CompareTo("P2_Pos_X"))
						{
							measurement.P2.PositionX = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P2_Pos_Y"))
						{
							measurement.P2.PositionY = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("Color"))
						{
							Color color = Color.FromArgb(xr.ReadElementContentAsInt());
							((Velsalor.Measurement.Line)measurement).Color = color;
						}
						else if(0 == xr.Name.CompareTo("DrawingSize"))
						{
							((Velsalor.Measurement.Line)measurement).DrawingSize = xr.ReadElementContentAsInt();
						}
						else
						{
							success = false;
						}
						if(false == xr.Read())
						{
							break;
						}
					}
				}
			}
			return success;
		}

		/// <summary>
		/// Reads a distance measurement. Both points and the optional Reference are looked up by
		/// name among measurements loaded before it, points among type Point and the reference
		/// among type Reference.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildMeasurementDistance(XmlReader xr, ref Velsalor.Measurement.Distance measurement, Footage footage)
		{
			Velsalor.Measurement.Measurement measurementP1, measurementP2, measurementRef;
			String name;
			String nameP1, nameP2, nameRef;
			int i, j, k;
			bool success = true;

			if(null != xr && null != measurement)
			{
				if(true == xr.Read())
				{
					while(true == success && true == xr.IsStartElement())
					{
						if(0 == xr.Name.CompareTo("Name"))
						{
							measurement.Name = xr.ReadElementContentAsString();
						}
						else if(0 == xr.Name.CompareTo("Guid"))
						{
							Guid guid = new Guid(xr.ReadElementContentAsString());
							measurement.Guid = guid;
						}
						else if(0 == xr.Name.CompareTo("P1"))
						{
							nameP1 = xr.ReadElementContentAsString();
							if(0 < nameP1.Length)
							{								
								k = 0;
								if(0 != footage.GetNumberOfMeasurements())
								{									
									do
									{
										measurementP1 = footage.GetMeasurement(k);
										if(null != measurementP1)
										{
											if(Velsalor.Measurement.Type.Point == measurementP1.Type)
											{
												name = measurementP1.Name;
												if(0 == name.CompareTo(nameP1))
												{
													measurement.P1 = (Velsalor.Measurement.Point)measurementP1;
													break;
												}
											}
										}
										k++;
									}while(k < footage.GetNumberOfMeasurements());
								}
							}
							else
							{
								measurement.P1 = null;
							}
						}
						else if(0 == xr.Name.CompareTo("P1_Pos_X"))
						{
							measurement.P1.PositionX = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P1_Pos_Y"))
						{
							measurement.P1.PositionY = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P2"))
						{
							nameP2 = xr.ReadElementContentAsString();
							if(0 < nameP2.Length)
							{
								j = 0;
								if(0 != footage.GetNumberOfMeasurements())
								{									
									do
									{
										measurementP2 = footage.GetMeasurement(j);
										if(null != measurementP2)
										{
											if(Velsalor.Measurement.Type.Point == measurementP2.Type)
											{
												name = measurementP2.Name;
												if(0 == name.CompareTo(nameP2))
												{
													measurement.P2 = (Velsalor.Measurement.Point)measurementP2;
													break;
												}
											}
										}
										j++;
									}while(j < footage.GetNumberOfMeasurements());
								}
							}
							else
							{
								measurement.P2 = null;
							}
						}
						else if(0 == xr.Name.CompareTo("P2_Pos_X"))
						{
							measurement.P2.PositionX = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P2_Pos_Y"))
						{
							measurement.P2.PositionY = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("Reference"))
						{
							nameRef = xr.ReadElementContentAsString();
							if(0 < nameRef.Length)
							{
								i = 0;
								if(0 != footage.GetNumberOfMeasurements())
								{								
									do
									{
										measurementRef = footage.GetMeasurement(i);
										if(null != measurementRef)
										{
											if(Velsalor.Measurement.Type.Reference == measurementRef.Type)
											{
												name = measurementRef.Name;
												if(0 == name.CompareTo(nameRef))
												{
													measurement.Reference = (Velsalor.Measurement.Reference)measurementRef;
													break;
												}
											}
										}
										i++;
									}while(i < footage.GetNumberOfMeasurements());
								}
							}
							else
							{
								measurement.Reference = null;
							}
						}
						else if(0 == xr.Name.CompareTo("Color"))
						{
							Color color = Color.FromArgb(xr.ReadElementContentAsInt());
							((Velsalor.Measurement.Line)measurement).Color = color;
						}
						else if(0 == xr.Name.CompareTo("DrawingSize"))
						{
							((Velsalor.Measurement.Line)measurement).DrawingSize = xr.ReadElementContentAsInt();
						}
						else
						{
							success = false;
						}
						if(false == xr.Read())
						{
							break;
						}
					}
				}
			}
			return success;
		}

		/// <summary>
		/// Reads a velocity measurement: two points, their image numbers, the optional reference
		/// and FPS. Each link is looked up by name among earlier measurements.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildMeasurementVelocity(XmlReader xr, ref Velsalor.Measurement.Velocity measurement, Footage footage)
		{
			Velsalor.Measurement.Measurement measurementP1, measurementP2, measurementRef;
			String name;
			String nameP1, nameP2, nameRef;
			String fps;
			int i, j, k;
			bool success = true;

			if(null != xr && null != measurement)
			{
				if(true == xr.Read())
				{
					while(true == success && true == xr.IsStartElement())
					{
						if(0 == xr.Name.CompareTo("Name"))
						{
							measurement.Name = xr.ReadElementContentAsString();
						}
						else if(0 == xr.Name.CompareTo("Guid"))
						{
							Guid guid = new Guid(xr.ReadElementContentAsString());
							measurement.Guid = guid;
						}
						else if(0 == xr.Name.CompareTo("P1_Image_No"))
						{
							// The image number is read as text and converted to a 64-bit integer.
							measurement.ImageNoP1 = Convert.ToInt64(xr.ReadElementContentAsString());
						}
						else if(0 == xr.Name.CompareTo("P1"))
						{
							nameP1 = xr.ReadElementContentAsString();
							if(0 < nameP1.Length)
							{
								k = 0;
								if(0 != footage.GetNumberOfMeasurements())
								{
									do
									{
										measurementP1 = footage.GetMeasurement(k);
										if(null != measurementP1)
										{
											if(Velsalor.Measurement.Type.Point == measurementP1.Type)
											{
												name = measurementP1.Name;
												if(0 == name.CompareTo(nameP1))
												{
													measurement.P1 = (Velsalor.Measurement.Point)measurementP1;
													break;
												}
											}
										}
										k++;
									}while(k < footage.GetNumberOfMeasurements());
								}
							}
							else
							{
								measurement.P1 = null;
							}
						}
						else if(0 == xr.Name.CompareTo("P1_Pos_X"))
						{
							measurement.P1.PositionX = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P1_Pos_Y"))
						{
							measurement.P1.PositionY = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P2_Image_No"))
						{
							measurement.ImageNoP2 = Convert.ToInt64(xr.ReadElementContentAsString());
						}
						else if(0 == xr.Name.CompareTo("P2"))
						{
							nameP2 = xr.ReadElementContentAsString();
							if(0 < nameP2.Length)
							{
								j = 0;
								if(0 != footage.GetNumberOfMeasurements())
								{
									do
									{
										measurementP2 = footage.GetMeasurement(j);
										if(null != measurementP2)
										{
											if(Velsalor.Measurement.Type.Point == measurementP2.Type)
											{
												name = measurementP2.Name;
												if(0 == name.CompareTo(nameP2))
												{
													measurement.P2 = (Velsalor.Measurement.Point)measurementP2;
													break;
												}
											}
										}
										j++;
									}while(j < footage.GetNumberOfMeasurements());
								}
							}
							else
							{
								measurement.P2 = null;
							}
						}
						else if(0 == xr.Name.CompareTo("P2_Pos_X"))
						{
							measurement.P2.PositionX = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P2_Pos_Y"))
						{
							measurement.P2.PositionY = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("Reference"))
						{
							nameRef = xr.ReadElementContentAsString();
							if(0 < nameRef.Length)
							{
								i = 0;
								if(0 != footage.GetNumberOfMeasurements())
								{
									do
									{
										measurementRef = footage.GetMeasurement(i);
										if(null != measurementRef)
										{
											if(Velsalor.Measurement.Type.Reference == measurementRef.Type)
											{
												name = measurementRef.Name;
												if(0 == name.CompareTo(nameRef))
												{
													measurement.Reference = (Velsalor.Measurement.Reference)measurementRef;
													break;
												}
											}
										}
										i++;
									}while(i < footage.GetNumberOfMeasurements());
								}
							}
							else
							{
								measurement.Reference = null;
							}
						}
						else if(0 == xr.Name.CompareTo("Color"))
						{
							Color color = Color.FromArgb(xr.ReadElementContentAsInt());
							((Velsalor.Measurement.Line)measurement).Color = color;
						}
						else if(0 == xr.Name.CompareTo("FPS"))
						{
							fps = xr.ReadElementContentAsString();
							// Commas become dots before the invariant parse, so a value written as
							// 29,97 under a comma culture reads back as 29.97.
							fps = fps.Replace(",", ".");
							measurement.FPS = Convert.ToDouble(fps, CultureInfo.InvariantCulture);
						}
						else if(0 == xr.Name.CompareTo("DrawingSize"))
						{
							((Velsalor.Measurement.Line)measurement).DrawingSize = xr.ReadElementContentAsInt();
						}
						else
						{
							success = false;
						}
						if(false == xr.Read())
						{
							break;
						}
					}
				}
			}
			return success;
		}

		/// <summary>
		/// Reads an angle measurement with three points, each resolved by name to the first earlier
		/// measurement of type Point with that name.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildMeasurementAngle(XmlReader xr, ref Velsalor.Measurement.Angle measurement, Footage footage)
		{
			Velsalor.Measurement.Measurement measurementP1, measurementP2, measurementP3;
			String name;
			String nameP1, nameP2, nameP3;
			int i, j, k;
			bool success = true;

			if(null != xr && null != measurement)
			{
				if(true == xr.Read())
				{
					while(true == success && true == xr.IsStartElement())
					{
						if(0 == xr.Name.CompareTo("Name"))
						{
							measurement.Name = xr.ReadElementContentAsString();
						}
						else if(0 == xr.Name.CompareTo("Guid"))
						{
							Guid guid = new Guid(xr.ReadElementContentAsString());
							measurement.Guid = guid;
						}
						else if(0 == xr.Name.CompareTo("P1"))
						{
							nameP1 = xr.ReadElementContentAsString();
							if(0 < nameP1.Length)
							{
								k = 0;
								if(0 != footage.GetNumberOfMeasurements())
								{
									do
									{
										measurementP1 = footage.GetMeasurement(k);
										if(null != measurementP1)
										{
											if(Velsalor.Measurement.Type.Point == measurementP1.Type)
											{
												name = measurementP1.Name;
												if(0 == name.CompareTo(nameP1))
												{
													measurement.P1 = (Velsalor.Measurement.Point)measurementP1;
													break;
												}
											}
										}
										k++;
									}while(k < footage.GetNumberOfMeasurements());
								}
							}
							else
							{
								measurement.P1 = null;
							}
						}
						else if(0 == xr.Name.CompareTo("P1_Pos_X"))
						{
							measurement.P1.PositionX = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P1_Pos_Y"))
						{
							measurement.P1.PositionY = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P2"))
						{
							nameP2 = xr.ReadElementContentAsString();
							if(0 < nameP2.Length)
							{
								j = 0;
								if(0 != footage.GetNumberOfMeasurements())
								{
									do
									{
										measurementP2 = footage.GetMeasurement(j);
										if(null != measurementP2)
										{
											if(Velsalor.Measurement.Type.Point == measurementP2.Type)
											{
												name = measurementP2.Name;
												if(0 == name.CompareTo(nameP2))
												{
													measurement.P2 = (Velsalor.Measurement.Point)measurementP2;
													break;
												}
											}
										}
										j++;
									}while(j < footage.GetNumberOfMeasurements());
								}
							}
							else
							{
								measurement.P2 = null;
							}
						}
						else if(0 == xr.Name.CompareTo("P2_Pos_X"))
						{
							measurement.P2.PositionX = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P2_Pos_Y"))
						{
							measurement.P2.PositionY = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P3"))
						{
							nameP3 = xr.ReadElementContentAsString();
							if(0 < nameP3.Length)
							{
								i = 0;
								if(0 != footage.GetNumberOfMeasurements())
								{
									do
									{
										measurementP3 = footage.GetMeasurement(i);
										if(null != measurementP3)
										{
											if(Velsalor.Measurement.Type.Point == measurementP3.Type)
											{
												name = measurementP3.Name;
												if(0 == name.CompareTo(nameP3))
												{
													measurement.P3 = (Velsalor.Measurement.Point)measurementP3;
													break;
												}
											}
										}
										i++;
									}while(i < footage.GetNumberOfMeasurements());
								}
							}
							else
							{
								measurement.P3 = null;
							}
						}
						else if(0 == xr.Name.CompareTo("P3_Pos_X"))
						{
							measurement.P3.PositionX = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P3_Pos_Y"))
						{
							measurement.P3.PositionY = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("Color"))
						{
							Color color = Color.FromArgb(xr.ReadElementContentAsInt());
							measurement.Color = color;
						}
						else if(0 == xr.Name.CompareTo("DrawingSize"))
						{
							measurement.DrawingSize = xr.ReadElementContentAsInt();
						}
						else
						{
							success = false;
						}
						if(false == xr.Read())
						{
							break;
						}
					}
				}
			}
			return success;
		}

		/// <summary>
		/// Creates the tracking object that matches the Type attribute and fills it from the
		/// element. An unknown type returns false and leaves tracking_object as the caller gave it.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildTrackingObject(XmlReader xr, ref Velsalor.Tracking.TrackingObject tracking_object, int type, Footage footage)
		{
			Velsalor.Tracking.Angle angle = null;
			bool result = true;
			Velsalor.Tracking.Reference reference = null;
			Velsalor.Tracking.TrackingMarker marker = null;
			switch(type)
			{
			case (int)Velsalor.Tracking.Type.TrackingMarker:
				marker = new Velsalor.Tracking.TrackingMarker();
				BuildTrackingObjectTrackingMarker(xr, ref marker);
				tracking_object = marker;
				break;
			case (int)Velsalor.Tracking.Type.Angle:
				angle = new Velsalor.Tracking.Angle();
				// The angle is sized by the footage's image count before its fields are read,
				// which relies on the Footage section being read first in the file, as Save writes
				// it.
				angle.Initialize((int)footage.NumberOfImages());
				BuildTrackingObjectAngle(xr, ref angle, footage);
				tracking_object = angle;
				break;
			case (int)Velsalor.Tracking.Type.Reference:
				reference = new Velsalor.Tracking.Reference();  
				BuildTrackingObjectReference(xr, ref reference);
				tracking_object = reference;          
				break;	
			default:
				result = false;
				break;
			}
			return result;
		}

		/// <summary>
		/// Reads a tracking marker. The Reference name is read and dropped, and the link is set to
		/// null; Reference_Guid keeps the link, and SetReferences turns it into the object after
		/// all tracking objects are loaded.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildTrackingObjectTrackingMarker(XmlReader xr, ref Velsalor.Tracking.TrackingMarker tracking_object)
		{
			string textValue;
			long time;
			double x, y;
			bool success = true;
			Guid ref_guid;
			if(null != xr && null != tracking_object)
			{
				if(true == xr.Read())
				{
					while(true == success && true == xr.IsStartElement())
					{
						if(0 == xr.Name.CompareTo("Name"))
						{ 
							tracking_object.Name = xr.ReadElementContentAsString();
						}
						else if(0 == xr.Name.CompareTo("Guid"))
						{
							Guid guid = new Guid(xr.ReadElementContentAsString());
							tracking_object.Guid = guid;
						}
						else if(0 == xr.Name.CompareTo("IndexStart"))
						{
							tracking_object.IndexStart = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("IndexStop"))
						{
							tracking_object.IndexStop = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("IndexReference"))
						{
							tracking_object.IndexReference = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("TimeMarkerReferece"))
						{
							tracking_object.TimeMarkerReference = Convert.ToUInt64(xr.ReadElementContentAsString());
						}
						else if(0 == xr.Name.CompareTo("OriginX"))
						{
							tracking_object.OriginX = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("OriginY"))
						{
							tracking_object.OriginY = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("Color"))
						{
							Color color = Color.FromArgb(xr.ReadElementContentAsInt());
							((Velsalor.Tracking.Point)tracking_object).Color = color;
						}
						else if(0 == xr.Name.CompareTo("ROIWidth"))
						{
							tracking_object.ROIWidth = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("ROIHeight"))
						{
							tracking_object.ROIHeight = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("Reference"))
						{
							xr.ReadElementContentAsString();
							tracking_object.Reference = null;
						}
						else if(0 == xr.Name.CompareTo("Reference_Guid"))
						{
							ref_guid = new Guid(xr.ReadElementContentAsString());
							tracking_object.ReferenceGuid = ref_guid;
						}
						else if(0 == xr.Name.CompareTo("DrawingSize"))
						{
							tracking_object.DrawingSize = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("Points"))
						{
							// Reads Point elements until the Points end tag. The text and end-tag
							// nodes inside each Point are not start elements and are skipped.
							if(true == xr.Read())
							{
								do
								{
									if(true == xr.IsStartElement())
									{
										if(0 == xr.Name.CompareTo("Point"))
										{
											textValue = xr.GetAttribute("X");
											// Commas become dots so that X and Y parse under the
											// invariant culture whether they were written with a
											// comma or a dot: 12,5 becomes 12.5.
											textValue = textValue.Replace(",", ".");
											x = Convert.ToDouble(textValue, CultureInfo.InvariantCulture);
											textValue = xr.GetAttribute("Y");
											textValue = textValue.Replace(",", ".");
											y = Convert.ToDouble(textValue, CultureInfo.InvariantCulture);
											// Time is parsed as unsigned and then cast to long,
											// the type AddTrajectoryPoint takes.
											time = (long)Convert.ToUInt64(xr.GetAttribute("Time"));
											tracking_object.AddTrajectoryPoint(x, y, time);
										}
										else
										{
											success = false;
										}
									}
									else if(0 == xr.Name.CompareTo("Points"))
									{
										break;
									}
								}while(true == xr.Read());
							}
						}
						else
						{
							success = false;
						}
						if(false == xr.Read())
						{
							break;
						}
					}
				}
			}
			return success;
		}

		/// <summary>
		/// Reads a tracking reference. The P1 and P2 names are dropped and the points set to null;
		/// P1_Guid and P2_Guid are kept for SetReferences to relink. RefValue accepts a comma or a
		/// dot as its decimal mark.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildTrackingObjectReference(XmlReader xr, ref Velsalor.Tracking.Reference tracking_object)
		{
			String valStr;
			bool success = true;
			Guid p1_guid;
			Guid p2_guid;
			if(null != xr && null != tracking_object)
			{
				if(true == xr.Read())
				{
					while(true == success && true == xr.IsStartElement())
					{
						if(0 == xr.Name.CompareTo("Name"))
						{
							tracking_object.Name = xr.ReadElementContentAsString();
						}
						else if(0 == xr.Name.CompareTo("Guid"))
						{
							Guid guid = new Guid(xr.ReadElementContentAsString());
							tracking_object.Guid = guid;
						}
						else if(0 == xr.Name.CompareTo("IndexStart"))
						{
							tracking_object.IndexStart = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("IndexStop"))
						{
							tracking_object.IndexStop = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("IndexReference"))
						{
							tracking_object.IndexReference = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("TimeMarkerReferece"))
						{
							tracking_object.TimeMarkerReference = (ulong)xr.ReadElementContentAsLong();
						}
						else if(0 == xr.Name.CompareTo("Unit"))
						{
							tracking_object.Unit = xr.ReadElementContentAsString();
						}
						else if(0 == xr.Name.CompareTo("RefValue"))
						{
							valStr = xr.ReadElementContentAsString();
							valStr = valStr.Replace(",", ".");
							tracking_object.ReferenceValue = Convert.ToDouble(valStr, CultureInfo.InvariantCulture);
						}
						else if(0 == xr.Name.CompareTo("P1"))
						{
							xr.ReadElementContentAsString();
							tracking_object.P1 = null;
						}
						else if(0 == xr.Name.CompareTo("P1_Guid"))
						{
							p1_guid = new Guid(xr.ReadElementContentAsString());
							tracking_object.P1Guid = p1_guid;
						}
						else if(0 == xr.Name.CompareTo("P1_Pos_X"))
						{
							tracking_object.P1.PositionX = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P1_Pos_Y"))
						{
							tracking_object.P1.PositionY = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P2"))
						{
							xr.ReadElementContentAsString();
							tracking_object.P2 = null;
						}
						else if(0 == xr.Name.CompareTo("P2_Guid"))
						{
							p2_guid = new Guid(xr.ReadElementContentAsString());
							tracking_object.P2Guid = p2_guid;
						}
						else if(0 == xr.Name.CompareTo("P2_Pos_X"))
						{
							tracking_object.P2.PositionX = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P2_Pos_Y"))
						{
							tracking_object.P2.PositionY = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("Color"))
						{
							Color color = Color.FromArgb(xr.ReadElementContentAsInt());
							((Velsalor.Tracking.Line)tracking_object).Color = color;
						}
						else if(0 == xr.Name.CompareTo("DrawingSize"))
						{
							((Velsalor.Tracking.Line)tracking_object).DrawingSize = xr.ReadElementContentAsInt();
						}
						else
						{
							success = false;
						}
						if(false == xr.Read())
						{
							break;
						}
					}
				}
			}
			return success;
		}

		/// <summary>
		/// Reads a tracking angle with three points. As with the reference, the names are dropped
		/// and the Guids kept for SetReferences.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildTrackingObjectAngle(XmlReader xr, ref Velsalor.Tracking.Angle tracking_object, Footage footage)
		{
			bool success = true;
			Guid p1_guid;
			Guid p2_guid;
			Guid p3_guid;
			if(null != xr && null != tracking_object)
			{
				if(true == xr.Read())
				{
					while(true == success && true == xr.IsStartElement())
					{
						if(0 == xr.Name.CompareTo("Name"))
						{
							tracking_object.Name = xr.ReadElementContentAsString();
						}
						else if(0 == xr.Name.CompareTo("Guid"))
						{
							Guid guid = new Guid(xr.ReadElementContentAsString());
							tracking_object.Guid = guid;
						}
						else if(0 == xr.Name.CompareTo("IndexStart"))
						{
							tracking_object.IndexStart = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("IndexStop"))
						{
							tracking_object.IndexStop = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("IndexReference"))
						{
							tracking_object.IndexReference = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("TimeMarkerReferece"))
						{
							tracking_object.TimeMarkerReference = (ulong)xr.ReadElementContentAsLong();
						}
						else if(0 == xr.Name.CompareTo("P1"))
						{
							xr.ReadElementContentAsString();
							tracking_object.P1 = null;
						}
						else if(0 == xr.Name.CompareTo("P1_Guid"))
						{
							p1_guid = new Guid(xr.ReadElementContentAsString());
							tracking_object.P1Guid = p1_guid;
						}
						else if(0 == xr.Name.CompareTo("P1_Pos_X"))
						{
							tracking_object.P1.PositionX = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P1_Pos_Y"))
						{
							tracking_object.P1.PositionY = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P2"))
						{
							xr.ReadElementContentAsString();
							tracking_object.P2 = null;
						}
						else if(0 == xr.Name.CompareTo("P2_Guid"))
						{
							p2_guid = new Guid(xr.ReadElementContentAsString());
							tracking_object.P2Guid = p2_guid;
						}
						else if(0 == xr.Name.CompareTo("P2_Pos_X"))
						{
							tracking_object.P2.PositionX = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P2_Pos_Y"))
						{
							tracking_object.P2.PositionY = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P3"))
						{
							xr.ReadElementContentAsString();
							tracking_object.P3 = null;
						}
						else if(0 == xr.Name.CompareTo("P3_Guid"))
						{
							p3_guid = new Guid(xr.ReadElementContentAsString());
							tracking_object.P3Guid = p3_guid;
						}
						else if(0 == xr.Name.CompareTo("P3_Pos_X"))
						{
							tracking_object.P3.PositionX = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("P3_Pos_Y"))
						{
							tracking_object.P3.PositionY = xr.ReadElementContentAsInt();
						}
						else if(0 == xr.Name.CompareTo("Color"))
						{
							Color color = Color.FromArgb(xr.ReadElementContentAsInt());
							tracking_object.Color = color;
						}
						else if(0 == xr.Name.CompareTo("DrawingSize"))
						{
							tracking_object.DrawingSize = xr.ReadElementContentAsInt();
						}
						else
						{
							success = false;
						}
						if(false == xr.Read())
						{
							break;
						}
					}
				}
			}
			return success;
		}

		/// <summary>
		/// Replaces view with a new TrackingDataView, then reads TrackingDataOption elements until
		/// the TrackingDataOptions end tag. Each option's type and Selected flag are read from its
		/// attributes before the option builder moves into the children. An option of a type
		/// without a builder comes back as null and is skipped.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildTrackingDataView(XmlReader xr, ref Velsalor.Tracking.TrackingDataView view)
		{
			bool success = true;
			Velsalor.Tracking.TrackingDataOptions option = null;

			if(null != xr)
			{
				view = new Velsalor.Tracking.TrackingDataView();
				if(true == xr.Read())
				{
					do
					{ 
						if(true == xr.IsStartElement())
						{
							if(0 == xr.Name.CompareTo("TrackingDataOption"))
							{
								Velsalor.Tracking.Type type = (Velsalor.Tracking.Type)Convert.ToInt32(xr.GetAttribute("Type"));
								// Selected is stored as 1 or 0; any non-zero integer counts as
								// selected.
								bool selected = Convert.ToBoolean(Convert.ToInt32(xr.GetAttribute("Selected")));
								option = null;
								success = BuildTrackingDataOption(xr, ref option, (int)type);
								if(true == success)
								{
									if(null != option)
									{
										option.Selected = selected;
										view.Add(option);
									}
								}
							}
							else
							{
								success = false;
							}
						} 
						else if(0 == xr.Name.CompareTo("TrackingDataOptions"))
						{
							break;
						}
					} while(true == xr.Read());
				}
			}
			else
			{
				success = false;
			}
			return success;
		}

		/// <summary>
		/// Creates and fills the option for a marker or an angle type. Other types keep success
		/// true and leave option null, so the caller adds nothing for them.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildTrackingDataOption(XmlReader xr, ref Velsalor.Tracking.TrackingDataOptions option, int type)
		{
			bool success = true;
			Velsalor.Tracking.TrackingDataOptionsAngle optionAngle = null;
			Velsalor.Tracking.TrackingDataOptionsMarker optionMarker = null;
			if(null != xr)
			{
				switch((Velsalor.Tracking.Type)type)
				{
				case Velsalor.Tracking.Type.TrackingMarker:
					optionMarker = new Velsalor.Tracking.TrackingDataOptionsMarker();
					success = BuildTrackingDataOptionMarker(xr, ref optionMarker);
					option = optionMarker;
					break;

				case Velsalor.Tracking.Type.Angle:
					optionAngle = new Velsalor.Tracking.TrackingDataOptionsAngle();
					success = BuildTrackingDataOptionAngle(xr, ref optionAngle);
					option = optionAngle;
					break;

				default:
					break;
				}
			}
			else
			{
				success = false;
			}
			return success;

		}

		/// <summary>
		/// Reads the Guid of the tracked object and ten flags. Each flag was written as 1 or 0 and
		/// goes through Convert.ToBoolean, so any non-zero value counts as set.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildTrackingDataOptionMarker(XmlReader xr, ref Velsalor.Tracking.TrackingDataOptionsMarker option)
		{
			bool success = true;
			if(null != xr && null != option)
			{
				if(true == xr.Read())
				{
					while(true == success && true == xr.IsStartElement())
					{
						if(0 == xr.Name.CompareTo("Guid"))
						{
							Guid guid = new Guid(xr.ReadElementContentAsString());
							option.TrackingObjectGuid = guid;
						}
						else if(0 == xr.Name.CompareTo("X"))
						{
							bool isSister = Convert.ToBoolean(xr.ReadElementContentAsInt());
							option.X = isSister;
						}
						else if(0 == xr.Name.CompareTo("Y"))
						{
							bool isSister = Convert.ToBoolean(xr.ReadElementContentAsInt());
							option.Y = isSister;
						}
						else if(0 == xr.Name.CompareTo("dX"))
						{
							bool isSister = Convert.ToBoolean(xr.ReadElementContentAsInt());
							option.dX = isSister;
						}
						else if(0 == xr.Name.CompareTo("dY"))
						{
							bool isSister = Convert.ToBoolean(xr.ReadElementContentAsInt());
							option.dY = isSister;
						}
						else if(0 == xr.Name.CompareTo("VX"))
						{
							bool isSister = Convert.ToBoolean(xr.ReadElementContentAsInt());
							option.VX = isSister;
						}
						else if(0 == xr.Name.CompareTo("VY"))
						{
							bool isSister = Convert.ToBoolean(xr.ReadElementContentAsInt());
							option.VY = isSister;
						}
						else if(0 == xr.Name.CompareTo("V"))
						{
							bool isSister = Convert.ToBoolean(xr.ReadElementContentAsInt());
							option.V = isSister;
						}
						else if(0 == xr.Name.CompareTo("AX"))
						{
							bool isSister = Convert.ToBoolean(xr.ReadElementContentAsInt());
							option.AX = isSister;
						}
						else if(0 == xr.Name.CompareTo("AY"))
						{
							bool isSister = Convert.ToBoolean(xr.ReadElementContentAsInt());
							option.AY = isSister;
						}
						else if(0 == xr.Name.CompareTo("A"))
						{
							bool isSister = Convert.ToBoolean(xr.ReadElementContentAsInt());
							option.A = isSister;
						}
						else
						{
							success = false;
						}
						if(false == xr.Read())
						{
							break;
						}
					}
				}
			}
			return success;
		}

		/// <summary>
		/// Reads the Guid of the tracked object and the single Angle flag; any other element name
		/// returns false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildTrackingDataOptionAngle(XmlReader xr, ref Velsalor.Tracking.TrackingDataOptionsAngle option)
		{
			bool success = true;
			if(null != xr && null != option)
			{
				if(true == xr.Read())
				{
					while(true == success && true == xr.IsStartElement())
					{
						if(0 == xr.Name.CompareTo("Guid"))
						{
							Guid guid = new Guid(xr.ReadElementContentAsString());
							option.TrackingObjectGuid = guid;
						}
						else if(0 == xr.Name.CompareTo("Angle"))
						{
							bool isSister = Convert.ToBoolean(xr.ReadElementContentAsInt());
							option.Angle = isSister;
						}
						else
						{
							success = false;
						}
						if(false == xr.Read())
						{
							break;
						}
					}
				}
			}
			return success;
		}

		/// <summary>
		/// Loads one group member from &lt;path&gt;\&lt;name&gt;\&lt;name&gt;.footage, where path
		/// is the group folder, and always adds the footage to the group. A missing .footage or
		/// .bin, a wrong root, or an unexpected element marks it SetNotAvailable instead of
		/// dropping it. The parse walks the sections Save writes, in any order.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildCameraFootage(FootageGroup group, string name, string path)
		{
			XmlReader xr = null;
			bool success = true;
			Footage footage;
			CameraSetup cameraSettingsNode = null;
			ProcessingParameter processParam = null;
			CameraSetup cameraSetup;
			ProcessingParameter processParamI;
			String stringValue;
			String filenameFootage;
			String path_footage;
			Velsalor.Tracking.TrackingDataView view;
			Velsalor.Tracking.Type type;
			OverlayBase overlay = null;
			int type_overlay;
			int type_measurement;
			int type_tracking_object;
			CameraSetup cameraSettings;
			ProcessingParameter processingParam;
			bool triggered, slaveSeq;
			string timestamp;
			bool invert;
			string offset;
			Velsalor.Tracking.TrackingObject trackingObject;
			Velsalor.Measurement.Measurement measurement = null;
			trackingObject = null;
			view = null;

			if(null != name && null != path && null !=  group)
			{
				footage = new Footage();
				// With path Footages\run and name run_2 these are Footages\run\run_2\run_2.footage
				// and Footages\run\run_2\run_2.bin.
				filenameFootage = path + "\\" + name + "\\" + name + ".footage";
				path_footage = path + "\\" + name + "\\" + name + ".bin";
				footage.Name(name);
				footage.SequenceFile(path_footage);
				// A missing .footage clears success before the .bin check, and parsing is then
				// skipped even when the .bin exists.
				if(false == File.Exists(filenameFootage))
				{
					success = false;
				}
				if(false == File.Exists(path_footage))
				{
					success = false;
				}
				else if(true == success)
				{
					xr = XmlReader.Create(filenameFootage);
					if(null == xr)
					{
						success = false;
					}
					else
					{
						xr.Read();
						// A wrong root rejects the file. Otherwise the Read in the next branch
						// moves off the root toward the first section.
						if(xr.IsStartElement() && 0 != xr.Name.CompareTo("Velsalor-TimeViewer-Footage"))
						{
							success = false;
						}
						else if(true == xr.Read())
						{
							do
							{
								// Once any section has cleared success, the top-level loop ends
								// and the later sections are not read.
								if(false == success)
								{
									break;
								}
								if(true == xr.IsStartElement())
								{
									if(0 == xr.Name.CompareTo("Footage"))
									{
										if(true == xr.Read())
										{
											do
											{
												if(false == success)
												{
													break;
												}
												// Inside the Footage section the loop stops on the
												// Footage end tag or on the first unknown element.
												if(true == xr.IsStartElement())
												{
													if(0 == xr.Name.CompareTo("ResolutionX"))
													{
														footage.ResolutionX(xr.ReadElementContentAsInt());
													}
													else if(0 == xr.Name.CompareTo("ResolutionY"))
													{
														footage.ResolutionY(xr.ReadElementContentAsInt());
													}
													else if(0 == xr.Name.CompareTo("NumberOfImages"))
													{
														// Read as int and stored as uint;
														// BuildTrackingObject casts it back to int to size
														// tracking angles.
														footage.NumberOfImages((uint)xr.ReadElementContentAsInt());
													}
													else if(0 == xr.Name.CompareTo("BitsPerPixel"))
													{
														footage.BitsPerPixel(xr.ReadElementContentAsInt());
													}
													else if(0 == xr.Name.CompareTo("ColorMode"))
													{
														footage.ColorMode(xr.ReadElementContentAsInt());
													}
													else if(0 == xr.Name.CompareTo("BayerFormat"))
													{
														footage.BayerFormat(xr.ReadElementContentAsInt());
													}
													else if(0 == xr.Name.CompareTo("Exposure"))
													{
														footage.ExposureTime(xr.ReadElementContentAsInt());
													}
													else if(0 == xr.Name.CompareTo("TriggerPosition"))
													{
														footage.TriggerPosition(xr.ReadElementContentAsInt());
													}
													else if(0 == xr.Name.CompareTo("AcquisitionMode"))
													{
														footage.AcquisitionMode(xr.ReadElementContentAsInt());
													}
													else if(0 == xr.Name.CompareTo("NumberOfSequences"))
													{
														footage.NumberOfSequences(xr.ReadElementContentAsInt());
													}
													else if(0 == xr.Name.CompareTo("Framerate"))
													{
														footage.Framerate(xr.ReadElementContentAsInt());
													}
													else if(0 == xr.Name.CompareTo("FramerateReal"))
													{
														stringValue = xr.ReadElementContentAsString();
														stringValue = stringValue.Replace(",", ".");
														// FramerateReal is written invariantly; replacing
														// commas also accepts files that were written with
														// comma decimals.
														footage.FramerateReal(Convert.ToDouble(stringValue, CultureInfo.InvariantCulture));
													}
													else if(0 == xr.Name.CompareTo("Description"))
													{
														footage.Description(xr.ReadElementContentAsString());
													}
													else if(0 == xr.Name.CompareTo("TimeMarkerReference"))
													{
														timestamp = xr.ReadElementContentAsString();
														// Read as text and parsed as an unsigned 64-bit
														// value, the type Save wrote.
														footage.TimemarkerReference(Convert.ToUInt64(timestamp));
													}
													else if(0 == xr.Name.CompareTo("DisplayRotation"))
													{
														stringValue = xr.ReadElementContentAsString();
														stringValue = stringValue.Replace(",", ".");
														footage.DisplayRotation(Convert.ToDouble(stringValue, CultureInfo.InvariantCulture));
													}
													else if(0 == xr.Name.CompareTo("DisplayMirrorHorizonzal"))
													{
														// 1, or any non-zero integer, reads as mirrored.
														invert = Convert.ToBoolean(xr.ReadElementContentAsInt());
														footage.DisplayMirrorHorizontal(invert);
													}
													else if(0 == xr.Name.CompareTo("DisplayMirrorVertical"))
													{
														invert = Convert.ToBoolean(xr.ReadElementContentAsInt());
														footage.DisplayMirrorVertical(invert);
													}
													else if(0 == xr.Name.CompareTo("Offset"))
													{
														offset = xr.ReadElementContentAsString();
														// The offset is parsed as an unsigned 64-bit value,
														// so a negative number in the file throws.
														footage.Offset(Convert.ToUInt64(offset));
													}
													else if(0 == xr.Name.CompareTo("TriggeredBySoftware"))
													{
														triggered = Convert.ToBoolean(xr.ReadElementContentAsInt());
														footage.TriggeredBySoftware(triggered);
													}
													else if(0 == xr.Name.CompareTo("Slave"))
													{
														slaveSeq = Convert.ToBoolean(xr.ReadElementContentAsInt());
														footage.SlaveSequence(slaveSeq);
													}
													else
													{
														success = false;
													}
												}
												else if(0 == xr.Name.CompareTo("Footage"))
												{
													break;
												}
											}while(true == xr.Read());
										}
									}
									else if(0 == xr.Name.CompareTo("SettingsProcessing"))
									{
										// Values are collected in a temporary that the using block
										// disposes. The footage receives a new ProcessingParameter
										// built from it with the copy constructor.
										processParam = new ProcessingParameter();
										using(processingParam = processParam)
										{
											if(true == xr.Read())
											{
												// This loop stops on the SettingsProcessing end tag,
												// on an unknown element, or at the end of the file.
												while(true == success)
												{
													if(true == xr.IsStartElement())
													{
														// brightness

														if(0 == xr.Name.CompareTo("Brightness"))
														{
															processingParam.Brightness(xr.ReadElementContentAsInt());
														}
														else if(0 == xr.Name.CompareTo("BrightnessRed"))
														{
															processingParam.BrightnessRed(xr.ReadElementContentAsDouble());
														}
														else if(0 == xr.Name.CompareTo("BrightnessGreen"))
														{
															processingParam.BrightnessGreen(xr.ReadElementContentAsDouble());
														}
														else if(0 == xr.Name.CompareTo("BrightnessBlue"))
														{
															processingParam.BrightnessBlue(xr.ReadElementContentAsDouble());
														}
															// contrast
														else if(0 == xr.Name.CompareTo("Contrast"))
														{
															processingParam.Contrast(xr.ReadElementContentAsInt());
														}
															// gamma
														else if(0 == xr.Name.CompareTo("Gamma"))
														{
															processingParam.Gamma(xr.ReadElementContentAsDouble());
														}
															// hue
														else if(0 == xr.Name.CompareTo("Hue"))
														{
															processingParam.Hue(xr.ReadElementContentAsInt());
														}
															// staturation
														else if(0 == xr.Name.CompareTo("Saturation"))
														{
															processingParam.Saturation(xr.ReadElementContentAsInt());
														}
															// false color
														else if(0 == xr.Name.CompareTo("FalseColor"))
														{
															processingParam.FalseColor(xr.ReadElementContentAsInt());
														}
															// edge detection active
														else if(0 == xr.Name.CompareTo("EdgeDetectionActive"))
														{
															bool value = Convert.ToBoolean(xr.ReadElementContentAsInt());
															processingParam.EdgeDetectionActive(value);
														}
															// edge detection threshold l
														else if(0 == xr.Name.CompareTo("EdgeDetectionThresholdLower"))
														{
															processingParam.EdgeDetectionLowerThreshold(xr.ReadElementContentAsInt());
														}
															// edge detection l2 gradient
														else if(0 == xr.Name.CompareTo("EdgeDetectionL2Gradient"))
														{
															bool value = Convert.ToBoolean(xr.ReadElementContentAsInt());
															processingParam.EdgeDetectionL2Gradient(value);
														}
															// unknown event
														else
														{
															success = false;
														}
													}
													else if(0 == xr.Name.CompareTo("SettingsProcessing"))
													{
														break;
													}
													if(false == xr.Read())
													{
														break;
													}
												}
											}
											processParamI = new ProcessingParameter(processingParam);
											footage.ProcessingParameter(processParamI);
										}
									}
									else if(0 == xr.Name.CompareTo("Camera"))
									{
										// The Camera section fills a temporary setup, and the
										// footage gets a copy of it; the using block disposes the
										// temporary.
										cameraSettingsNode = new CameraSetup();
										using(cameraSettings = cameraSettingsNode)
										{
											if(true == xr.Read())
											{
												do
												{
													if(true == xr.IsStartElement())
													{
														if(0 == xr.Name.CompareTo("Setup"))
														{
															// BuildCameraSetup's result is not checked here, so
															// an odd Setup element still yields a copy for the
															// footage.
															BuildCameraSetup(xr, cameraSettings);
															cameraSetup = new CameraSetup(cameraSettings);
															footage.CameraSetup(cameraSetup);
														}
														else if(0 == xr.Name.CompareTo("Name"))
														{
															// Save writes Name before Setup, so the name is set
															// on the temporary before the copy is made.
															cameraSettings.Name(xr.ReadElementString("Name"));
														}
														else
														{
															success = false;
														}
													}
													else if(0 == xr.Name.CompareTo("Camera"))
													{
														break;
													}
												}while(true == xr.Read());
											}
										}
									}
									else if(0 == xr.Name.CompareTo("Overlays"))
									{
										if(true == xr.Read())
										{
											do
											{
												if(true == xr.IsStartElement())
												{
													if(0 == xr.Name.CompareTo("Overlay"))
													{
														type_overlay = Convert.ToInt32(xr.GetAttribute("Type"));
														// The Type attribute is read while the reader is on
														// Overlay, before BuildOverlay moves into its
														// children.
														BuildOverlay(xr, ref overlay, type_overlay);
														footage.AddOverlay(overlay);
													}
													else
													{
														success = false;
													}
												}
												else if(0 == xr.Name.CompareTo("Overlays"))
												{
													break;
												}
											}while(true == xr.Read());
										}
									}
									else if(0 == xr.Name.CompareTo("Measurements"))
									{
										if(true == xr.Read())
										{
											do
											{
												if(true == xr.IsStartElement())
												{
													if(0 == xr.Name.CompareTo("Measurement"))
													{
														type_measurement = Convert.ToInt32(xr.GetAttribute("Type"));
														// Reset so that a type BuildMeasurement does not
														// build adds null, not the measurement from the
														// previous loop pass.
														measurement = null;
														// Point, line and reference links are looked up
														// among the measurements added so far, so the file's
														// order decides what can be linked.
														BuildMeasurement(xr, ref measurement, type_measurement, footage);
														footage.AddMeasurement(measurement);
													}
													else
													{
														success = false;
													}
												}
												else if(0 == xr.Name.CompareTo("Measurements"))
												{
													break;
												}
											}while(true == xr.Read());
										}
									}
									else if(0 == xr.Name.CompareTo("TrackingObjects"))
									{
										if(true == xr.Read())
										{
											do
											{
												if(true == xr.IsStartElement())
												{
													if(0 == xr.Name.CompareTo("TrackingObject"))
													{
														type_tracking_object = Convert.ToInt32(xr.GetAttribute("Type"));
														BuildTrackingObject(xr, ref trackingObject, type_tracking_object, footage);
														footage.AddTrackingObject(trackingObject);
													}
													else
													{
														success = false;
													}
												}
												else if(0 == xr.Name.CompareTo("TrackingObjects"))
												{
													break;
												}
											}while(true == xr.Read());
										}
										// Runs after the whole TrackingObjects section, because a
										// marker, angle or reference may name an object that comes
										// later in the file.
										SetReferences(footage.TrackingObjects());
									}
									else if(0 == xr.Name.CompareTo("TrackingDataViews"))
									{
										if(true == xr.Read())
										{
											do
											{
												if(true == xr.IsStartElement())
												{
													if(0 == xr.Name.CompareTo("TrackingDataView"))
													{
														// The attribute is read before BuildTrackingDataView
														// replaces view with a new object and moves into the
														// children.
														type = (Velsalor.Tracking.Type)Convert.ToInt32(xr.GetAttribute("SelectedType"));
														BuildTrackingDataView(xr, ref view);
														view.SelectedType = type;
														footage.AddTrackingDataView(view);
													}
													else
													{
														success = false;
													}
												}
												else if(0 == xr.Name.CompareTo("TrackingDataViews"))
												{
													break;
												}
											}while(true == xr.Read());
										}
									}
									else
									{
										success = false;
									}
								}
							}while(true == xr.Read());
						}
					}
				}
				if(false == success)
				{
					footage.SetNotAvailable();
				}
				// Added even when parsing failed, so the group holds one footage for each listed
				// name.
				group.Add(footage);
				if(null != xr)
				{
					xr.Close();
				}
			}
			else
			{
				success = false;
			}
			return success;
		}

		/// <summary>
		/// Loads a single footage from Footages\&lt;name&gt;\&lt;name&gt;.footage with the same
		/// section parsing as the group overload. The footage goes into a new one-member group
		/// named like it, and that group is added to m_footages whether or not parsing succeeded.
		/// Returns false for a null name, a missing file, or a parse failure.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildCameraFootage(string name)
		{
			XmlReader xr = null;
			bool success = true;
			Footage footage;
			CameraSetup cameraSettingsNode = null;
			ProcessingParameter processParam = null;
			CameraSetup cameraSetup;
			ProcessingParameter processParamI;
			String stringValue;
			String filenameFootage;
			String path;
			FootageGroup group;
			Velsalor.Tracking.TrackingDataView view;
			Velsalor.Tracking.Type type;
			OverlayBase overlay = null;
			int type_overlay;
			int type_measurement;
			int type_tracking_object;
			CameraSetup cameraSettings;
			ProcessingParameter processingParam;
			bool triggered, slaveSeq;
			string timestamp;
			bool invert;
			string offset;
			Velsalor.Tracking.TrackingObject trackingObject;
			Velsalor.Measurement.Measurement measurement = null;
			trackingObject = null;
			view = null;

			if(null == name)
			{
				success = false;
			}
			else
			{
				footage = new Footage();
				// Wrapping the footage in its own group of the same name matches how CreateFootage
				// stores it and how Save recognises a single footage.
				group = new FootageGroup();
				filenameFootage = m_path + "\\" + "Footages";
				filenameFootage = filenameFootage + "\\" + name + "\\" + name + ".footage";
				path = m_path + "\\" + "Footages";
				// With name run this gives Footages\run\run.bin, next to Footages\run\run.footage.
				path = path + "\\" + name + "\\" + name + ".bin";
				footage.Name(name);
				footage.SequenceFile(path);
				group.Name(name);
				if(false == File.Exists(filenameFootage))
				{
					success = false;
				}
				if(false == File.Exists(path))
				{
					success = false;
				}
				else if(true == success)
				{
					xr = XmlReader.Create(filenameFootage);
					if(null == xr)
					{
						success = false;
					}
					else
					{
						xr.Read();
						// Any root other than the footage root marks the footage not available,
						// and nothing else is read.
						if(xr.IsStartElement() && 0 != xr.Name.CompareTo("Velsalor-TimeViewer-Footage"))
						{
							success = false;
						}
						else if(true == xr.Read())
						{
							do
							{
								if(false == success)
								{
									break;
								}
								if(true == xr.IsStartElement())
								{
									if(0 == xr.Name.CompareTo("Footage"))
									{
										if(true == xr.Read())
										{
											do
											{
												if(false == success)
												{
													break;
												}
												if(true == xr.IsStartElement())
												{
													if(0 == xr.Name.CompareTo("ResolutionX"))
													{
														footage.ResolutionX(xr.ReadElementContentAsInt());
													}
													else if(0 == xr.Name.CompareTo("ResolutionY"))
													{
														footage.ResolutionY(xr.ReadElementContentAsInt());
													}
													else if(0 == xr.Name.CompareTo("NumberOfImages"))
													{
														footage.NumberOfImages((uint)xr.ReadElementContentAsInt());
													}
													else if(0 == xr.Name.CompareTo("BitsPerPixel"))
													{
														footage.BitsPerPixel(xr.ReadElementContentAsInt());
													}
													else if(0 == xr.Name.CompareTo("ColorMode"))
													{
														footage.ColorMode(xr.ReadElementContentAsInt());
													}
													else if(0 == xr.Name.CompareTo("BayerFormat"))
													{
														footage.BayerFormat(xr.ReadElementContentAsInt());
													}
													else if(0 == xr.Name.CompareTo("Exposure"))
													{
														footage.ExposureTime(xr.ReadElementContentAsInt());
													}
													else if(0 == xr.Name.CompareTo("TriggerPosition"))
													{
														footage.TriggerPosition(xr.ReadElementContentAsInt());
													}
													else if(0 == xr.Name.CompareTo("AcquisitionMode"))
													{
														footage.AcquisitionMode(xr.ReadElementContentAsInt());
													}
													else if(0 == xr.Name.CompareTo("NumberOfSequences"))
													{
														footage.NumberOfSequences(xr.ReadElementContentAsInt());
													}
													else if(0 == xr.Name.CompareTo("Framerate"))
													{
														footage.Framerate(xr.ReadElementContentAsInt());
													}
													else if(0 == xr.Name.CompareTo("FramerateReal"))
													{
														stringValue = xr.ReadElementContentAsString();
														stringValue = stringValue.Replace(",", ".");
														footage.FramerateReal(Convert.ToDouble(stringValue, CultureInfo.InvariantCulture));
													}
													else if(0 == xr.Name.CompareTo("Description"))
													{
														footage.Description(xr.ReadElementContentAsString());
													}
													else if(0 == xr.Name.CompareTo("TimeMarkerReference"))
													{
														timestamp = xr.ReadElementContentAsString();
														footage.TimemarkerReference(Convert.ToUInt64(timestamp));
													}
													else if(0 == xr.Name.CompareTo("DisplayRotation"))
													{
														stringValue = xr.ReadElementContentAsString();
														stringValue = stringValue.Replace(",", ".");
														// DisplayRotation is written in the default culture,
														// so a value such as 90,5 becomes 90.5 before the
														// invariant parse.
														footage.DisplayRotation(Convert.ToDouble(stringValue, CultureInfo.InvariantCulture));
													}
													else if(0 == xr.Name.CompareTo("DisplayMirrorHorizonzal"))
													{
														invert = Convert.ToBoolean(xr.ReadElementContentAsInt());
														footage.DisplayMirrorHorizontal(invert);
													}
													else if(0 == xr.Name.CompareTo("DisplayMirrorVertical"))
													{
														invert = Convert.ToBoolean(xr.ReadElementContentAsInt());
														footage.DisplayMirrorVertical(invert);
													}
													else if(0 == xr.Name.CompareTo("Offset"))
													{
														offset = xr.ReadElementContentAsString();
														footage.Offset(Convert.ToUInt64(offset));
													}
													else if(0 == xr.Name.CompareTo("TriggeredBySoftware"))
													{
														triggered = Convert.ToBoolean(xr.ReadElementContentAsInt());
														// TriggeredBySoftware and Slave were written as 1 or
														// 0; any non-zero integer reads as true.
														footage.TriggeredBySoftware(triggered);
													}
													else if(0 == xr.Name.CompareTo("Slave"))
													{
														slaveSeq = Convert.ToBoolean(xr.ReadElementContentAsInt());
														footage.SlaveSequence(slaveSeq);
													}
													else
													{
														success = false;
													}
												}
												else if(0 == xr.Name.CompareTo("Footage"))
												{
													break;
												}
											}while(true == xr.Read());
										}
									}
									else if(0 == xr.Name.CompareTo("SettingsProcessing"))
									{
										processParam = new ProcessingParameter();
										using(processingParam = processParam)
										{
											if(true == xr.Read())
											{
												while(true == success)
												{
													if(true == xr.IsStartElement())
													{
														// brightness

														if(0 == xr.Name.CompareTo("Brightness"))
														{
															processingParam.Brightness(xr.ReadElementContentAsInt());
														}
														else if(0 == xr.Name.CompareTo("BrightnessRed"))
														{
															processingParam.BrightnessRed(xr.ReadElementContentAsDouble());
														}
														else if(0 == xr.Name.CompareTo("BrightnessGreen"))
														{
															processingParam.BrightnessGreen(xr.ReadElementContentAsDouble());
														}
														else if(0 == xr.Name.CompareTo("BrightnessBlue"))
														{
															processingParam.BrightnessBlue(xr.ReadElementContentAsDouble());
														}
															// contrast
														else if(0 == xr.Name.CompareTo("Contrast"))
														{
															processingParam.Contrast(xr.ReadElementContentAsInt());
														}
															// gamma
														else if(0 == xr.Name.CompareTo("Gamma"))
														{
															processingParam.Gamma(xr.ReadElementContentAsDouble());
														}
															// hue
														else if(0 == xr.Name.CompareTo("Hue"))
														{
															processingParam.Hue(xr.ReadElementContentAsInt());
														}
															// staturation
														else if(0 == xr.Name.CompareTo("Saturation"))
														{
															processingParam.Saturation(xr.ReadElementContentAsInt());
														}
															// false color
														else if(0 == xr.Name.CompareTo("FalseColor"))
														{
															processingParam.FalseColor(xr.ReadElementContentAsInt());
														}
															// edge detection active
														else if(0 == xr.Name.CompareTo("EdgeDetectionActive"))
														{
															bool value = Convert.ToBoolean(xr.ReadElementContentAsInt());
															processingParam.EdgeDetectionActive(value);
														}
															// edge detection threshold l
														else if(0 == xr.Name.CompareTo("EdgeDetectionThresholdLower"))
														{
															processingParam.EdgeDetectionLowerThreshold(xr.ReadElementContentAsInt());
														}
															// edge detection l2 gradient
														else if(0 == xr.Name.CompareTo("EdgeDetectionL2Gradient"))
														{
															bool value = Convert.ToBoolean(xr.ReadElementContentAsInt());
															processingParam.EdgeDetectionL2Gradient(value);
														}
															// unknown event
														else
														{
															success = false;
														}
													}
													else if(0 == xr.Name.CompareTo("SettingsProcessing"))
													{
														break;
													}
													if(false == xr.Read())
													{
														break;
													}
												}
											}	
											// The footage receives its own copy; the using block
											// then disposes the temporary it was built from.
											processParamI = new ProcessingParameter(processingParam);
											footage.ProcessingParameter(processParamI);
										}
									}
									else if(0 == xr.Name.CompareTo("Camera"))
									{
										cameraSettingsNode = new CameraSetup();
										using(cameraSettings = cameraSettingsNode)
										{
											if(true == xr.Read())
											{
												do
												{
													if(true == xr.IsStartElement())
													{
														if(0 == xr.Name.CompareTo("Setup"))
														{
															BuildCameraSetup(xr, cameraSettings);
															cameraSetup = new CameraSetup(cameraSettings);
															// The footage gets a new CameraSetup built from the
															// temporary, which the using block disposes
															// afterwards.
															footage.CameraSetup(cameraSetup);
														}
														else if(0 == xr.Name.CompareTo("Name"))
														{
															cameraSettings.Name(xr.ReadElementString("Name"));
														}
														else
														{
															success = false;
														}
													}
													else if(0 == xr.Name.CompareTo("Camera"))
													{
														break;
													}
												}while(true == xr.Read());
											}
										}
									}
									else if(0 == xr.Name.CompareTo("Overlays"))
									{
										if(true == xr.Read())
										{
											do
											{
												if(true == xr.IsStartElement())
												{
													if(0 == xr.Name.CompareTo("Overlay"))
													{
														type_overlay = Convert.ToInt32(xr.GetAttribute("Type"));
														BuildOverlay(xr, ref overlay, type_overlay);
														// Each overlay is added in file order, the same
														// order Save wrote.
														footage.AddOverlay(overlay);
													}
													else
													{
														success = false;
													}
												}
												else if(0 == xr.Name.CompareTo("Overlays"))
												{
													break;
												}
											}while(true == xr.Read());
										}
									}
									else if(0 == xr.Name.CompareTo("Measurements"))
									{
										if(true == xr.Read())
										{
											do
											{
												if(true == xr.IsStartElement())
												{
													if(0 == xr.Name.CompareTo("Measurement"))
													{
														type_measurement = Convert.ToInt32(xr.GetAttribute("Type"));
														measurement = null;
														BuildMeasurement(xr, ref measurement, type_measurement, footage);
														footage.AddMeasurement(measurement);
													}
													else
													{
														success = false;
													}
												}
												else if(0 == xr.Name.CompareTo("Measurements"))
												{
													break;
												}
											}while(true == xr.Read());
										}
									}
									else if(0 == xr.Name.CompareTo("TrackingObjects"))
									{
										if(true == xr.Read())
										{
											do
											{
												if(true == xr.IsStartElement())
												{
													if(0 == xr.Name.CompareTo("TrackingObject"))
													{
														type_tracking_object = Convert.ToInt32(xr.GetAttribute("Type"));
														BuildTrackingObject(xr, ref trackingObject, type_tracking_object, footage);
														footage.AddTrackingObject(trackingObject);
													}
													else
													{
														success = false;
													}
												}
												else if(0 == xr.Name.CompareTo("TrackingObjects"))
												{
													break;
												}
											}while(true == xr.Read());
										}
										// Links between tracking objects are made only after every
										// object of this footage exists.
										SetReferences(footage.TrackingObjects());
									}
									else if(0 == xr.Name.CompareTo("TrackingDataViews"))
									{
										if(true == xr.Read())
										{
											do
											{
												if(true == xr.IsStartElement())
												{
													if(0 == xr.Name.CompareTo("TrackingDataView"))
													{
														type = (Velsalor.Tracking.Type)Convert.ToInt32(xr.GetAttribute("SelectedType"));
														BuildTrackingDataView(xr, ref view);
														view.SelectedType = type;
														footage.AddTrackingDataView(view);
													}
													else
													{
														success = false;
													}
												}
												else if(0 == xr.Name.CompareTo("TrackingDataViews"))
												{
													break;
												}
											}while(true == xr.Read());
										}
									}
									else
									{
										success = false;
									}
								}
							}while(true == xr.Read());
						}
					}
				}
				if(false == success)
				{
					footage.SetNotAvailable();
				}
				group.Add(footage);
				// Unlike the group overload, the group itself is added to m_footages here, even
				// when the footage was marked not available.
				m_footages.Add(group);
				if(null != xr)
				{
					xr.Close();
				}
			}
			return success;
		}

		/// <summary>
		/// Reads Footages\&lt;name&gt;\&lt;name&gt;.fgg. The Parameter section fills the group's
		/// image count and trigger position, and each Footage/Name loads that member from the group
		/// folder. The group is added to m_footages only when the whole read ends with OK.
		/// ParseElementFootageGroups ignores the result, so a group that fails to load is simply
		/// absent after Load.
		/// </summary>
		private LoadProjectResult BuildCameraFootageGroup(string name)
		{
			XmlReader xr;
			LoadProjectResult result = LoadProjectResult.OK;

			if(null != name && 0 != name.Length)
			{
				String filenameFootage;
				String path;
				FootageGroup group;

				path = m_path + "\\" + "Footages";
				filenameFootage = path + "\\" + name + "\\" + name + ".fgg";
				group = new FootageGroup();
				group.Name(name);
				if(false == File.Exists(filenameFootage))
				{
					result = LoadProjectResult.ERROR;
				}
				else
				{
					xr = XmlReader.Create(filenameFootage);
					if(null == xr)
					{
						result = LoadProjectResult.ERROR;
					}
					else
					{
						xr.Read();
						if(xr.IsStartElement())
						{
							result = 0 == xr.Name.CompareTo("Velsalor-TimeViewer-Footage-Group") ? LoadProjectResult.OK : LoadProjectResult.ERROR;
						}
						if(true == xr.Read())
						{
							while(LoadProjectResult.OK == result)
							{
								if(true == xr.IsStartElement())
								{
									if(0 == xr.Name.CompareTo("Parameter"))
									{
										if(xr.Read())
										{
											do
											{
												// The values are read as text and parsed as 64-bit
												// integers. The loop runs until the Parameter end
												// tag.
												if(xr.Name.CompareTo("NumberOfImages") == 0)
												{
													string value = xr.ReadElementContentAsString();
													group.NumberOfImages(Convert.ToInt64(value));
												}
												else if(xr.Name.CompareTo("TriggerPosition") == 0)
												{
													string value = xr.ReadElementContentAsString();
													group.TriggerPosition(Convert.ToInt64(value));
												}
												else if(0 == xr.Name.CompareTo("Parameter"))
												{
													break;
												}
											}while(true == xr.Read());
										}
									}
									else if(0 == xr.Name.CompareTo("Footages"))
									{
										if(xr.Read())
										{
											do
											{
												// The member loop ends at the first node that is not
												// a Footage start element, which is normally the
												// Footages end tag.
												if(LoadProjectResult.OK != result ||
												   false == xr.IsStartElement() ||
												   0 != xr.Name.CompareTo("Footage"))
												{
													break;
												}
												if(xr.Read())
												{
													while(LoadProjectResult.OK == result)
													{
														if(true == xr.IsStartElement())
														{
															if(0 == xr.Name.CompareTo("Name"))
															{
																// build footage
																string name_footage = xr.ReadElementContentAsString();
																// name here is the group's name, so each member is
																// looked up in Footages\<group>\<member>. A member
																// that fails to load is still added to the group,
																// marked not available.
																string path_footage = m_path + "\\" + "Footages" + "\\" + name;
																BuildCameraFootage(group, name_footage, path_footage);
															}
															else
															{
																result = LoadProjectResult.ERROR;
															}
														}
														else if(0 == xr.Name.CompareTo("Footage"))
														{
															break;
														}
														if(false == xr.Read())
														{
															break;
														}
													}
												}
											}while(true == xr.Read());
										}
									}
								}
								else if(0 == xr.Name.CompareTo("Footages"))
								{
									break;
								}
								if(false == xr.Read())
								{
									break;
								}
							}
						}
					}
					if(null != xr)
					{
						xr.Close();
					}
					if(LoadProjectResult.OK == result)
					{
						m_footages.Add(group);
					}
				}
			}
			else
			{
				result = LoadProjectResult.ERROR;
			}
			return result;
		}

		/// <summary>
		/// Reads one Camera element: Serial, Name, Model as a 16-bit number cast to CameraModel,
		/// and ProjectSettings. An unknown element name returns false, and ParseElementCameras then
		/// disposes the camera and drops it.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildCamera(XmlReader xr, ProjectCamera camera)
		{
			bool success = true;

			if(null != xr && null != camera)
			{
				if(true == xr.Read())
				{
					do
					{
						if(false == success)
						{
							break;
						}
						if(true == xr.IsStartElement())
						{
							if(0 == xr.Name.CompareTo("Serial"))
							{
								camera.Serial(xr.ReadElementContentAsString());
							}
							else if(0 == xr.Name.CompareTo("Name"))
							{
								camera.Name(xr.ReadElementContentAsString());
							}
							else if(0 == xr.Name.CompareTo("Model"))
							{
								camera.Model((CameraModel)(int)Convert.ToInt16(xr.ReadElementContentAsString()));
							}
							else if(0 == xr.Name.CompareTo("ProjectSettings"))
							{
								success = LoadProjectResult.OK == ParseElementProjectSettings(xr, camera);
							}
							else
							{
								success = false;
							}
						}
						else if(0 == xr.Name.CompareTo("Camera"))
						{
							break;
						}
					}while(true == xr.Read());
				}
			}
			else
			{
				success = false;
			}
			return success;
		}

		/// <summary>
		/// Adds one SyncDevice for each Device element until the Devices end tag. A device that
		/// fails to build is still added, and the loop then stops.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildSynchronisationDevices(XmlReader xr, SyncGroup group)
		{
			bool success = true;

			if(null != xr && null != group)
			{
				if(true == xr.Read())
				{
					do
					{
						if(false == success)
						{
							break;
						}
						if(true == xr.IsStartElement())
						{
							if(0 == xr.Name.CompareTo("Device"))
							{
								SyncDevice device = new SyncDevice();
								success = BuildSynchronisationDevice(xr, device);
								group.Add(device);
							}
						} 
						else if(0 == xr.Name.CompareTo("Devices"))
						{
							break;
						}
					}while(true == xr.Read());
				}
			}
			else
			{
				success = false;
			}
			return success;
		}

		/// <summary>
		/// Reads DeviceType as its integer value, Serial, and Master as 1 or 0. Unknown children
		/// are ignored, and the result is true whenever both arguments are non-null.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildSynchronisationDevice(XmlReader xr, SyncDevice device)
		{
			bool success = true;
			if(null != xr && null != device)
			{
				if(xr.Read())
				{
					do
					{
						if(true == xr.IsStartElement())
						{
							if(0 == xr.Name.CompareTo("DeviceType"))
							{
								device.Type((SyncDeviceType)xr.ReadElementContentAsInt());
							}
							else if(0 == xr.Name.CompareTo("Serial"))
							{
								device.Serial(xr.ReadElementContentAsString());
							}
							else if(0 == xr.Name.CompareTo("Master"))
							{
								bool value = Convert.ToBoolean(xr.ReadElementContentAsInt());
								device.Master(value);
							}
						}
						else if(0 == xr.Name.CompareTo("Device"))
						{
							break;
						}
					}while(true == xr.Read());
				}
			}
			else
			{
				success = false;
			}
			return success;
		}

		/// <summary>
		/// Empty elements are skipped, so &lt;Name /&gt; leaves the group's default name and
		/// &lt;Devices /&gt; adds no devices. The loop ends on the SyncGroup end tag.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool BuildSynchronisationGroup(XmlReader xr, SyncGroup group)
		{
			bool success = true;

			if(null != xr && null != group)
			{
				if(xr.Read())
				{
					do
					{
						if(true == xr.IsStartElement() && false == xr.IsEmptyElement)
						{
							if(0 == xr.Name.CompareTo("Name"))
							{
								group.Name(xr.ReadElementContentAsString());
							}
							else if(0 == xr.Name.CompareTo("Devices"))
							{
								BuildSynchronisationDevices(xr, group);
							}
						}
						else if(0 == xr.Name.CompareTo("SyncGroup"))
						{
							break;
						}
					}while(true == xr.Read());
				}
			}
			else
			{
				success = false;
			}
			return success;
		}

		/// <summary>
		/// Reads Version and returns ERROR when it does not split into exactly three dot-separated
		/// parts; a part that is not a number makes Convert.ToInt32 throw. Any other element inside
		/// Project ends the loop with OK.
		/// </summary>
		private LoadProjectResult ParseElementProject(XmlReader xr)
		{
			LoadProjectResult result = LoadProjectResult.OK;
			if(null == xr)
			{
				result = LoadProjectResult.ERROR;
			}
			else
			{
				if(true == xr.Read())
				{
					while(LoadProjectResult.OK == result)
					{
						if(true == xr.IsStartElement())
						{
							if(0 == xr.Name.CompareTo("Version"))
							{
								string value =  xr.ReadString();
								string[] elements = value.Split(new char[]{'.'});
								if(3 != elements.Length)
								{
									result = LoadProjectResult.ERROR;
								}
								else
								{
									// The version parts are compared as an ordered triple against
									// this build's version. With a build of 2.0.3, a file marked
									// 1.5.0 loads, while a file marked 2.0.4 gives UNKNOWN_VERSION.
									int file_major = Convert.ToInt32(elements[0]);
									int file_minor = Convert.ToInt32(elements[1]);
									int file_build = Convert.ToInt32(elements[2]);
									if(file_major > m_version_major ||
									   (file_major == m_version_major && (file_minor > m_version_minor ||
									   (file_minor == m_version_minor && file_build > m_version_build))))
									{
										result = LoadProjectResult.UNKNOWN_VERSION;
									}
								}
							}
							else
							{
								break;
							}
						}
						else if(0 == xr.Name.CompareTo("Project"))
						{
							break;
						}
						if(false == xr.Read())
						{
							break;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Writes the values straight into the object that camera.ProcessingParameter() returns,
		/// and the SoftwareFPN flag into the camera. An unknown element ends reading early. The
		/// result is OK whenever both arguments are non-null.
		/// </summary>
		private LoadProjectResult ParseElementProjectSettings(XmlReader xr, ProjectCamera camera)
		{
			ProcessingParameter processParam;
			LoadProjectResult result = LoadProjectResult.OK;

			if(null == xr || null == camera)
			{
				result = LoadProjectResult.ERROR;
			}
			else
			{
				processParam = camera.ProcessingParameter();
				if(true == xr.Read())
				{
					do
					{
						if(true == xr.IsStartElement())
						{
							if(0 == xr.Name.CompareTo("SoftwareFPN"))
							{
								camera.SoftwareFPN(xr.ReadElementContentAsBoolean());
							}
							else if(0 == xr.Name.CompareTo("Brightness"))
							{
								processParam.Brightness(xr.ReadElementContentAsInt());
							}
							else if(0 == xr.Name.CompareTo("BrightnessRed"))
							{
								processParam.BrightnessRed(xr.ReadElementContentAsDouble());
							}
							else if(0 == xr.Name.CompareTo("BrightnessGreen"))
							{
								processParam.BrightnessGreen(xr.ReadElementContentAsDouble());
							}
							else if(0 == xr.Name.CompareTo("BrightnessBlue"))
							{
								processParam.BrightnessBlue(xr.ReadElementContentAsDouble());
							}
							else if(0 == xr.Name.CompareTo("Contrast"))
							{
								processParam.Contrast(xr.ReadElementContentAsInt());
							}
							else if(0 == xr.Name.CompareTo("Gamma"))
							{
								processParam.Gamma(xr.ReadElementContentAsDouble());
							}
							else if(0 == xr.Name.CompareTo("Hue"))
							{
								processParam.Hue(xr.ReadElementContentAsInt());
							}
							else if(0 == xr.Name.CompareTo("Saturation"))
							{
								processParam.Saturation(xr.ReadElementContentAsInt());
							}
							else if(0 == xr.Name.CompareTo("FalseColor"))
							{
								processParam.FalseColor(xr.ReadElementContentAsInt());
							}
							else if(0 == xr.Name.CompareTo("EdgeDetectionActive"))
							{
								bool value = Convert.ToBoolean(xr.ReadElementContentAsInt());
								processParam.EdgeDetectionActive(value);
							}
							else if(0 == xr.Name.CompareTo("EdgeDetectionThresholdLower"))
							{
								processParam.EdgeDetectionLowerThreshold(xr.ReadElementContentAsInt());
							}
							else if(0 == xr.Name.CompareTo("EdgeDetectionL2Gradient"))
							{
								bool value = Convert.ToBoolean(xr.ReadElementContentAsInt());
								processParam.EdgeDetectionL2Gradient(value);
							}
							else
							{
								break;
							}
						}
						else if(0 == xr.Name.CompareTo("ProjectSettings"))
						{
							break;
						}
					}while(true == xr.Read());
				}
			}
			return result;
		}

		/// <summary>
		/// Each CameraSetup's Name loads Setups\&lt;name&gt;.setup through BuildCameraSetup, which
		/// always appends a setup, marking it when it fails. This section therefore returns OK for
		/// any non-null reader.
		/// </summary>
		private LoadProjectResult ParseElementCameraSetups(XmlReader xr)
		{
			LoadProjectResult result = LoadProjectResult.OK;
			if(null == xr)
			{
				result = LoadProjectResult.ERROR;
			}
			else
			{
				if(true == xr.Read())
				{
					do
					{
						if(true == xr.IsStartElement())
						{
							if(0 == xr.Name.CompareTo("CameraSetup"))
							{
								// This Read moves into the CameraSetup element, and IsStartElement
								// then moves over the whitespace to Name.
								xr.Read();
								if(true == xr.IsStartElement())
								{
									if(0 == xr.Name.CompareTo("Name"))
									{
										string name = xr.ReadElementString("Name");
										BuildCameraSetup(name);
									}
								}
							}
							else
							{
								break;
							}
						}
						else if(0 == xr.Name.CompareTo("CameraSetups"))
						{
							break;
						}
					}while(true == xr.Read());
				}
			}
			return result;
		}

		/// <summary>
		/// Each listed footage name loads one single footage with its own group. A footage that
		/// fails is still added, marked not available, and the section returns OK.
		/// </summary>
		private LoadProjectResult ParseElementFootage(XmlReader xr)
		{
			LoadProjectResult result = LoadProjectResult.OK;
			if(null == xr)
			{
				result = LoadProjectResult.ERROR;
			}
			else
			{
				if(true == xr.Read())
				{
					do
					{
						if(true == xr.IsStartElement())
						{
							if(0 == xr.Name.CompareTo("Footage"))
							{			
								xr.Read();
								if(true == xr.IsStartElement())
								{
									if(0 == xr.Name.CompareTo("Name"))
									{
										string name = xr.ReadElementString("Name");
										BuildCameraFootage(name);
									}
								}
							}
							else
							{
								break;
							}
						}
						else if(0 == xr.Name.CompareTo("Footages"))
						{
							break;
						}
					}while(true == xr.Read());
				}
			}
			return result;
		}

		/// <summary>
		/// Each listed group name loads through BuildCameraFootageGroup. A group that fails is left
		/// out, and the section still returns OK.
		/// </summary>
		private LoadProjectResult ParseElementFootageGroups(XmlReader xr)
		{
			LoadProjectResult result = LoadProjectResult.OK;
			if(null == xr)
			{
				result = LoadProjectResult.ERROR;
			}
			else
			{
				if(true == xr.Read())
				{
					do
					{
						if(true == xr.IsStartElement())
						{
							if(0 == xr.Name.CompareTo("FootageGroup"))
							{			
								xr.Read();
								if(true == xr.IsStartElement())
								{
									if(0 == xr.Name.CompareTo("Name"))
									{
										string name = xr.ReadElementString("Name");
										BuildCameraFootageGroup(name);
									}
								}
							}
							else
							{
								break;
							}
						}
						else if(0 == xr.Name.CompareTo("FootageGroups"))
						{
							break;
						}
					}while(true == xr.Read());
				}
			}
			return result;
		}

		/// <summary>
		/// Builds one ProjectCamera for each Camera element. A camera that fails BuildCamera is
		/// disposed and dropped, and the section still returns OK.
		/// </summary>
		private LoadProjectResult ParseElementCameras(XmlReader xr)
		{
			ProjectCamera camera;
			LoadProjectResult result = LoadProjectResult.OK;

			if(null == xr)
			{
				result = LoadProjectResult.ERROR;
			}
			else
			{
				if(true == xr.Read())
				{
					do
					{
						if(true == xr.IsStartElement())
						{
							if(0 == xr.Name.CompareTo("Camera"))
							{
								camera = new ProjectCamera();
								if(true == BuildCamera(xr, camera))
								{
									m_cameras.Add(camera);
								}
								else if(null != camera)
								{
									camera.Dispose();
								}
							}
							else
							{
								break;
							}
						}
						else if(0 == xr.Name.CompareTo("Cameras"))
						{
							break;
						}
					}while(true == xr.Read());
				}
			}
			return result;
		}

		/// <summary>
		/// Builds one SyncGroup for each non-empty SyncGroup element. A group that fails is
		/// disposed, and the ERROR result ends this loop and Load's section loop.
		/// </summary>
		private LoadProjectResult ParseElementSynchronisationGroups(XmlReader xr)
		{
			SyncGroup group;
			LoadProjectResult result = LoadProjectResult.OK;

			if(null == xr)
			{
				result = LoadProjectResult.ERROR;
			}
			else
			{
				if(true == xr.Read())
				{
					while(LoadProjectResult.OK == result)
					{
						if(true == xr.IsStartElement() && false == xr.IsEmptyElement)
						{
							if(0 == xr.Name.CompareTo("SyncGroup"))
							{
								group = new SyncGroup();
								if(false == BuildSynchronisationGroup(xr, group))
								{
									result = LoadProjectResult.ERROR;
									if(null != group)
									{
										group.Dispose();
									}
								}
								else
								{
									m_syncGroups.Add(group);
								}
							}
							else
							{
								break;
							}
						}
						else if(0 == xr.Name.CompareTo("SyncGroups"))
						{
							break;
						}
						if(false == xr.Read())
						{
							break;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Turns the Guid links read from the file into object references within one footage's
		/// tracking objects. Each object linked this way is marked as not top-level, and its
		/// ParentGuid is set to the linking object's Guid. A Guid that matches no object sets the
		/// link to null. An empty Guid means no link and leaves the field as the builder set it.
		/// </summary>
		private void SetReferences(List<Velsalor.Tracking.TrackingObject> tracking_objects)
		{
			Velsalor.Tracking.Angle angle;
			int j;
			Velsalor.Tracking.TrackingObject tracking_object;
			Velsalor.Tracking.Reference reference;

			j = 0;
			if(0 < tracking_objects.Count)
			{
				do
				{
					tracking_object = tracking_objects[j];
					switch(tracking_object.Type)
					{
					case Velsalor.Tracking.Type.TrackingMarker:
						{
							Velsalor.Tracking.TrackingMarker marker = (Velsalor.Tracking.TrackingMarker)tracking_object;
							// For example, a marker whose ReferenceGuid is G gets the reference
							// whose Guid is G; that reference becomes non-top-level with the
							// marker's Guid as its parent.
							if(marker.ReferenceGuid != Guid.Empty)
							{
								Guid object_ref_guid = marker.ReferenceGuid;
								Velsalor.Tracking.TrackingObject tracking_obj = GetTrackingObject(tracking_objects, object_ref_guid);
								marker.Reference = (Velsalor.Tracking.Reference)tracking_obj;
								if(null != tracking_obj)
								{
									tracking_obj.TopLevel = false;
									Guid tracking_obj_guid = tracking_object.Guid;
									tracking_obj.ParentGuid = tracking_obj_guid;
								}
							} 
						}
						break;

					case Velsalor.Tracking.Type.Angle:
						{
							angle = (Velsalor.Tracking.Angle)tracking_object;

							// subject 1
							if(angle.P1Guid != Guid.Empty)
							{
								Guid object_1_guid = angle.P1Guid;
								Velsalor.Tracking.TrackingObject object_1 = GetTrackingObject(tracking_objects, object_1_guid);
								angle.P1 = (Velsalor.Tracking.Point)object_1;
								if(null != object_1)
								{
									object_1.TopLevel = false;
									Guid angle_track_guid = tracking_object.Guid;
									object_1.ParentGuid = angle_track_guid;
								}
							}

							// subject 2
							if(angle.P2Guid != Guid.Empty)
							{
								Guid object_2_guid = angle.P2Guid;
								Velsalor.Tracking.TrackingObject object_2 = GetTrackingObject(tracking_objects, object_2_guid);
								angle.P2 = (Velsalor.Tracking.Point)object_2;
								if(null != object_2)
								{
									object_2.TopLevel = false;
									Guid angle_object_guid = tracking_object.Guid;
									object_2.ParentGuid = angle_object_guid;
								}
							}

							// subject 3
							if(angle.P3Guid != Guid.Empty)
							{
								Guid object_3_guid = angle.P3Guid;
								Velsalor.Tracking.TrackingObject object_3 = GetTrackingObject(tracking_objects, object_3_guid);
								angle.P3 = (Velsalor.Tracking.Point)object_3;
								if(null != object_3)
								{
									object_3.TopLevel = false;
									Guid tracking_object_guid = tracking_object.Guid;
									object_3.ParentGuid = tracking_object_guid;
								}
							}

							// Recalculated after all three points are linked, because the angle's
							// data is derived from them.
							angle.CalculateDataSet();
						} 
						break;

					case Velsalor.Tracking.Type.Reference:
						{
							reference = (Velsalor.Tracking.Reference)tracking_object;

							// subject 1
							if(reference.P1Guid != Guid.Empty)
							{
								Guid object_1_guid = reference.P1Guid;
								Velsalor.Tracking.TrackingObject object_1 = GetTrackingObject(tracking_objects, object_1_guid);
								reference.P1 = (Velsalor.Tracking.Point)object_1;
								if(null != object_1)
								{
									object_1.TopLevel = false;
									Guid reference_guid = tracking_object.Guid;
									object_1.ParentGuid = reference_guid;
								}
							}

							// subject 2
							if(reference.P2Guid != Guid.Empty)
							{
								Guid object_2_guid = reference.P2Guid;
								Velsalor.Tracking.TrackingObject object_2 = GetTrackingObject(tracking_objects, object_2_guid);
								reference.P2 = (Velsalor.Tracking.Point)object_2;
								if(null != object_2)
								{
									object_2.TopLevel = false;
									Guid reference_object_guid = tracking_object.Guid;
									object_2.ParentGuid = reference_object_guid;
								}
							}
						}
						break;

					default:
						break;
					}
					j++;
				}while(j < tracking_objects.Count);
			}
		}

		/// <summary>
		/// Linear search for the first tracking object with this Guid; returns null for an empty
		/// list or no match.
		/// </summary>
		private Velsalor.Tracking.TrackingObject GetTrackingObject(List<Velsalor.Tracking.TrackingObject> tracking_objects, Guid ref_guid)
		{
			Velsalor.Tracking.TrackingObject tracking_object;
			int j;

			Velsalor.Tracking.TrackingObject returnObj = null;
			j = 0;
			if(0 < tracking_objects.Count)
			{
				do
				{
					tracking_object = tracking_objects[j];
					if(tracking_object.Guid == ref_guid)
					{
						returnObj = tracking_object;
						break;
					}
					j++;
				}while(j < tracking_objects.Count);
			}
			return returnObj;
		}

		/// <summary>
		/// Init runs inside try so that the project's processing parameter is disposed even if
		/// clearing a list throws. With disposing false nothing is released.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if(disposing)
			{
				try
				{
					Init();
				}
				finally
				{
					m_processingParameter.Dispose();
				}
			}
		}

		/// <summary>
		/// GC.SuppressFinalize tells the runtime that no finalization is needed once the lists and
		/// the processing parameter have been released.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
