/*
 * Adapts a PowerPoint Presentation to the shared WrappedOfficeObject contract by forwarding names,
 * save state, read-only state and save, close and copy operations to the COM object exposed by
 * Document. Document reads and writes the base's Obj, so replacing it changes what every other
 * member acts on. When PowerPoint reports a COM error, reading the built-in properties falls back
 * to two VBA macros that create a document properties file and assign it to the presentation.
 */
using System;
using System.Runtime.InteropServices;
using Evdavex.Client.Common.Office;
using Evdavex.Common;
using Evdavex.Client.Office.Core.Logging;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;

namespace Evdavex.Client.Office.Powerpoint
{
	public class WrappedPresentation : WrappedOfficeObject<Presentation>
	{
		[MethodTraceLogging]
		public WrappedPresentation(Presentation obj) : base(obj) { }

		/// <summary>
		/// Retrieves the document properties for a document with respect to the macro config.
		/// If the macro configuration file does not contain the matching properties, a new XmlFormatException is raised.
		/// </summary>
		[MethodTraceLogging]
		public override DocumentProperties BuiltInProperties
		{
			get
			{
				try
				{
					// Only a COMException triggers the macro fallback below, and other exception
					// types propagate unchanged.
					return (DocumentProperties)Document.BuiltInDocumentProperties;
				}
				catch (COMException e)
				{
					// Failed to get document properties. Does a file exists? If not, create an empty one via VBA.
					if (!OfficeExtension.DefaultMacroAutomationService.CallStringMacroSync(Document, "DP.CreateDocumentPropertiesIfNotExisting", Path) ||
						!OfficeExtension.DefaultMacroAutomationService.CallStringMacroSync(Document, "DP.AssignDocumentPropertiesToDocument", Path))
					{
						// Reached when either macro reports failure. Because || short-circuits,
						// the assigning macro runs only after the creating macro has succeeded.
						throw new XmlFormatException(Evdavex.Client.Office.Powerpoint.Properties.Resources.AssignDocumentPropertiesFailed, e, Evdavex.Client.Office.Powerpoint.Properties.Resources.AssignDocumentPropertiesFailed, "ShowOfflineManager", "ShowAssignByPattern");
					}
					// Even after both macros report success, the original COMException is
					// rethrown, so this access still fails.
					throw;
				}
			}
		}

		[MethodTraceLogging]
		public override Presentation Document
		{
			get
			{
				return Obj;
			}
			set
			{
				Obj = value;
			}
		}

		[MethodTraceLogging]
		public override string FullName
		{
			get
			{
				return Document.FullName;
			}
		}

		[MethodTraceLogging]
		public override bool IsReadOnly
		{
			get
			{
				// Any tri-state value other than msoTrue, including msoMixed, maps to false.
				return Document.ReadOnly == MsoTriState.msoTrue;
			}
		}

		[MethodTraceLogging]
		public override string Name
		{
			get
			{
				return Document.Name;
			}
		}

		[MethodTraceLogging]
		public override object Properties
		{
			get
			{
				return Document.ContentTypeProperties;
			}
		}

		[MethodTraceLogging]
		public override void Close()
		{
			Document.Close();
		}

		[MethodTraceLogging]
		public override bool IsSaved
		{
			get
			{
				return Document.Saved == MsoTriState.msoTrue;
			}
			set
			{
				// Setting Saved to true marks the presentation as unchanged without writing it to
				// disk.
				Document.Saved = value ? MsoTriState.msoTrue : MsoTriState.msoFalse;
			}
		}

		[MethodTraceLogging]
		public override void Save()
		{
			Document.Save();
		}

		[MethodTraceLogging]
		public override void SaveAs(string fileName)
		{
			Document.SaveAs(fileName);
		}

		[MethodTraceLogging]
		public override void SaveAsPdf(string fileName)
		{
			throw new NotImplementedException(Evdavex.Client.Office.Powerpoint.Properties.Resources.PowerpointNotSupportsExportPdf);
		}

		[MethodTraceLogging]
		public override void SaveCopyAs(string fileName)
		{
			Document.SaveCopyAs(fileName);
		}

		[MethodTraceLogging]
		public override int GetHashCode()
		{
			unchecked
			{
				return 0;
			}
		}
		[MethodTraceLogging]
		private bool VerifyPath(string filePath)
		{
			return Path == filePath;
		}
	}
}
