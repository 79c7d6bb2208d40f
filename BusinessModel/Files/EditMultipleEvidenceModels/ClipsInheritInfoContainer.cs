/*
 * Collects parent ids and a set of property values for clips to take over. Each setter replaces
 * its property with a new ClipsInheritPropInfo boxing the value, so a property getter returns null
 * until its setter runs, and that null is distinct from a set null value such as a null category
 * id. Parent ids are kept unique in insertion order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessModel.Files.EditMultipleEvidenceModels
{
    public class ClipsInheritInfoContainer
    {
        /// <summary>
        /// Assigned only in the constructor, so ParentIds is never null.
        /// </summary>
        private List<int> parentIds;
        private ClipsInheritPropInfo ownerId;
        private ClipsInheritPropInfo categoryId;
        private ClipsInheritPropInfo keepForever;
        private ClipsInheritPropInfo lockdownVideos;
        private ClipsInheritPropInfo retentionOverride;
        private ClipsInheritPropInfo evidenceUnitId;

        public List<int> ParentIds => parentIds;
        public ClipsInheritPropInfo OwnerId => ownerId;
        public ClipsInheritPropInfo CategoryId => categoryId;
        public ClipsInheritPropInfo KeepForever => keepForever;
        public ClipsInheritPropInfo LockdownVideos => lockdownVideos;
        public ClipsInheritPropInfo RetentionOverride => retentionOverride;
        public ClipsInheritPropInfo EvidenceUnitId => evidenceUnitId;

        public ClipsInheritInfoContainer()
        {
            this.parentIds = new List<int>();
        }

        public void AddParentId(int parentId)
        {
            // A linear scan keeps duplicates out: adding 7, 3, 7 leaves [7, 3].
            if (!this.ParentIds.Any(x => x == parentId))
            {
                this.parentIds.Add(parentId);
            }
        }

        public void SetOwnerId(int ownerId)
        {
            this.ownerId = new ClipsInheritPropInfo()
            {
                PropertyValue = ownerId,
            };
        }

        public void SetCategoryId(int? categoryId)
        {
            this.categoryId = new ClipsInheritPropInfo()
            {
                PropertyValue = categoryId,
            };
        }

        public void SetKeepForever(bool keepForever)
        {
            this.keepForever = new ClipsInheritPropInfo()
            {
                PropertyValue = keepForever,
            };
        }

        public void SetLockdownVideos(bool lockdownVideos)
        {
            this.lockdownVideos = new ClipsInheritPropInfo()
            {
                PropertyValue = lockdownVideos,
            };
        }

        public void SetRetentionOverride(DateTime? retentionOverride)
        {
            this.retentionOverride = new ClipsInheritPropInfo()
            {
                PropertyValue = retentionOverride,
            };
        }

        public void SetEvidenceUnit(int? evidenceUnitId)
        {
            this.evidenceUnitId = new ClipsInheritPropInfo()
            {
                PropertyValue = evidenceUnitId,
            };
        }
    }

    public class ClipsInheritPropInfo
    {
        /// <summary>
        /// Held as object, so readers must cast back to the setter's type, such as bool for
        /// KeepForever.
        /// </summary>
        public object PropertyValue { get; set; }
    }
}
