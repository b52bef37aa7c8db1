using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using TelbeLia.Database;
using TelbeLia.Files;
using TelbeLia.Objects;

namespace TelbeLia.Utilities
{
	public class TemplateMakerUtils
	{
		/// <summary>
		/// Puts the pictures the database assigns to a job page's photo elements, from
		/// picturesFolder, into the file. The job is the folder holding picturesFolder.
		/// </summary>
		public static void ReadActions(IDbConnection handle, string picturesFolder, TemplateFile file)
		{
			Hashtable pictures = new DBJobPicture(handle).ReadPictures(Path.GetDirectoryName(picturesFolder));
			foreach (TmplFileElement element in file.Elements)
			{
				PicInstance pic = element as PicInstance;
				if (pic != null && pictures.ContainsKey(pic.Order))
				{
					pic.Picture = Path.Combine(picturesFolder, (string)pictures[pic.Order]);
				}
			}
		}
	}

	public class SegmentOrderFileWriter
	{
		/// <summary>
		/// Writes the order, its principals, classes and their persons as "key=value" lines in
		/// UTF-8, for the builder's sample texts; false when the file can't be written.
		/// </summary>
		public static bool WriteSegmentOrderFile(string path, SegmentOrderData order)
		{
			StringBuilder text = new StringBuilder();
			Line(text, "Order.ID", order.ID);
			Line(text, "Order.Number", order.OrderDataObject.OrderNumber);
			Line(text, "Order.Folder", order.OrderDataObject.Folder);
			Line(text, "Order.Name", order.GeneralName);
			Line(text, "Order.SegmentType", order.SegmentType);
			Custom(text, "Order", order.CustomData);
			Persons(text, "Principal", order.Principals);
			for (int i = 0; i < order.Classes.Count; i++)
			{
				SegmentClassData segmentClass = (SegmentClassData)order.Classes[i];
				string key = "Class." + (i + 1);
				Line(text, key + ".ID", segmentClass.ID);
				Line(text, key + ".Name", segmentClass.Name);
				Line(text, key + ".SubFolder", segmentClass.SubFolder);
				Custom(text, key, segmentClass.CustomData);
				Persons(text, key + ".Student", segmentClass.Persons);
				Persons(text, key + ".Teacher", segmentClass.Teachers);
			}
			try
			{
				File.WriteAllText(path, text.ToString(), Encoding.UTF8);
				return true;
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				return false;
			}
		}

		/// <summary>
		/// Writes each person under prefix.1, prefix.2, ...
		/// </summary>
		static void Persons(StringBuilder text, string prefix, ArrayList persons)
		{
			for (int i = 0; i < persons.Count; i++)
			{
				SegmentPersonData person = (SegmentPersonData)persons[i];
				string key = prefix + "." + (i + 1);
				Line(text, key + ".ID", person.ID);
				Line(text, key + ".FirstName", person.FirstName);
				Line(text, key + ".LastName", person.LastName);
				Line(text, key + ".ExternalID", person.ExternalID);
				Line(text, key + ".Filename", person.Filename);
				Line(text, key + ".Comment", person.Comment);
				Custom(text, key, person.CustomData);
			}
		}

		/// <summary>
		/// Writes each custom field as prefix.Custom.name.
		/// </summary>
		static void Custom(StringBuilder text, string prefix, CustomData data)
		{
			foreach (DictionaryEntry item in data)
			{
				Line(text, prefix + ".Custom." + item.Key, item.Value);
			}
		}

		static void Line(StringBuilder text, string key, object value)
		{
			text.Append(key).Append('=').Append(value).Append('\n');
		}
	}
}
