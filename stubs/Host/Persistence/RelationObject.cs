// Stand-in for the point-of-sale host's stored relations (PRESISTENTCOMLib.IRelationObj): a row
// that links two rows, role A and role B.
namespace PRESISTENTCOMLib
{
    public abstract class RelationObject : PersistentObject, IRelationObj
    {
        public ISharePersistObj RoleAObj
        {
            get { return Get<ISharePersistObj>("RoleA"); }
            set { Set("RoleA", value); }
        }

        public ISharePersistObj RoleBObj
        {
            get { return Get<ISharePersistObj>("RoleB"); }
            set { Set("RoleB", value); }
        }

        public int RoleAIntOID
        {
            get { return RoleAObj == null ? 0 : RoleAObj.IntOID; }
        }

        public int RoleBIntOID
        {
            get { return RoleBObj == null ? 0 : RoleBObj.IntOID; }
        }
    }
}
