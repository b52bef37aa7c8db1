using System;
using System.Collections;
using System.Data;
using TelbeLia.Objects;

// SKELETON: signatures the callers use; the bodies are to be written.
namespace TelbeLia.Database
{
	public class DBDatabase
	{
		public IDbConnection Handle { get { throw new NotImplementedException(); } }
		public bool Open() { throw new NotImplementedException(); }
		public void Close() { throw new NotImplementedException(); }
	}

	public class DBCommonConfig
	{
		public DBCommonConfig(IDbConnection handle) { }
		public bool ReadConfig(CommonConfigData config) { throw new NotImplementedException(); }
	}

	public class DBContact
	{
		public DBContact(IDbConnection handle) { }
		public bool ReadPhotoLab(PhotoLabData lab) { throw new NotImplementedException(); }
	}

	public class DBOrder
	{
		public DBOrder(IDbConnection handle) { }
		public long ReadOrderID(string orderNumber) { throw new NotImplementedException(); }
		public bool ReadOrder(OrderData order) { throw new NotImplementedException(); }
	}

	public class DBSegmentOrder
	{
		public DBSegmentOrder(IDbConnection handle) { }
		public bool ReadSegmentOrder(SegmentOrderData order) { throw new NotImplementedException(); }
	}

	public class DBSegmentClass
	{
		public DBSegmentClass(IDbConnection handle) { }
		public void ReadClasses(long orderId, ArrayList classes) { throw new NotImplementedException(); }
		public long ReadClassId(long orderId, string className) { throw new NotImplementedException(); }
		public bool ReadClass(SegmentClassData segmentClass) { throw new NotImplementedException(); }
	}

	public class DBSegmentPerson
	{
		public DBSegmentPerson(IDbConnection handle) { }
		public void ReadPersons(long parentId, ArrayList persons) { throw new NotImplementedException(); }
		public void ReadPersons(long parentId, ArrayList persons, SegmentPersonData.PersonTypes type) { throw new NotImplementedException(); }
	}

	public class DBSegment
	{
		public enum CustomDataCategory { ORDER_TABLE, CLASS_TABLE, PERSON_TABLE }
		public DBSegment(IDbConnection handle) { }
		public void ReadCustomData(long segmentType, CustomDataCategory category, NameIDList items) { throw new NotImplementedException(); }
		public void ReadSegments(NameIDList segments) { throw new NotImplementedException(); }
		public void ReadSubSegments(long segmentId, NameIDList subSegments) { throw new NotImplementedException(); }
		public long ReadSubSegmentId(string name) { throw new NotImplementedException(); }
		public long NewSubSegment(long segmentId, string name) { throw new NotImplementedException(); }
	}

	public class DBSpecialPhoto
	{
		public DBSpecialPhoto(IDbConnection handle) { }
		public void ReadSpecialTypes(NameIDList types) { throw new NotImplementedException(); }
		public long ReadSpecialTypeID(string name) { throw new NotImplementedException(); }
		public long NewSpecialPhotoType(string name) { throw new NotImplementedException(); }
	}

	public class DBTemplateSingle
	{
		public DBTemplateSingle(IDbConnection handle, TemplateSingleTypes type) { }
		public void ReadTemplates(ArrayList templates) { throw new NotImplementedException(); }
		public long ReadTemplateID(string name) { throw new NotImplementedException(); }
		public bool NewTemplate(TemplateSingleData template) { throw new NotImplementedException(); }
		public bool UpdateTemplate(TemplateSingleData template) { throw new NotImplementedException(); }
	}

	public class DBOutputSet
	{
		public DBOutputSet(IDbConnection handle) { }
		public void ReadOutputSets(ArrayList sets) { throw new NotImplementedException(); }
		public ArrayList FindOutputSet(double width, double height, OutputTypes type) { throw new NotImplementedException(); }
		public long ReadOutputSetMaxOrdering() { throw new NotImplementedException(); }
		public long NewOutputSet(OutputSetData set) { throw new NotImplementedException(); }
		public bool UpdateOutputSetPapers(long outputSetId, ArrayList papers) { throw new NotImplementedException(); }
	}
}
