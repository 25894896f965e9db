/*
 * Holds feature-activation flags grouped into five section objects that GlobalActivationClass_Base
 * exposes as virtual properties. Each section is a _Base class with a protected bool field and a
 * virtual property, plus an empty subclass, and the top-level object creates one instance of each
 * subclass when it is constructed.
 */
namespace RecCore.Global
{
    /// <summary>
    /// 機能有効化設定クラス
    /// </summary>
    public class GlobalActivationClass_Base
    {
        /// <summary>
        /// Because each property is virtual and backed by a protected field, a subclass can
        /// override the accessor or replace the field.
        /// </summary>
        public virtual Phase01SectionObject Phase01Section { get { return _Phase01Section; } set { this._Phase01Section = value; } }
        public virtual Phase03SectionObject Phase03Section { get { return _Phase03Section; } set { this._Phase03Section = value; } }
        public virtual Phase03MCustomizeSectionObject Phase03MCustmoizeSection { get { return _Phase03MCustomizeSection; } set { this._Phase03MCustomizeSection = value; } }
        public virtual Phase03TCustomizeSectionObject Phase03TCustmoizeSection { get { return _Phase03TCustomizeSection; } set { this._Phase03TCustomizeSection = value; } }
        public virtual Phase03TaionSectionObject Phase03TaionSection { get { return _Phase03TaionSection; } set { this._Phase03TaionSection = value; } }

        /// <summary>
        /// Every field starts as a new instance, so a flag can be read from a newly built object
        /// without a null check unless null is later assigned through a setter.
        /// </summary>
        protected Phase01SectionObject _Phase01Section = new Phase01SectionObject();
        protected Phase03SectionObject _Phase03Section = new Phase03SectionObject();
        protected Phase03MCustomizeSectionObject _Phase03MCustomizeSection = new Phase03MCustomizeSectionObject();
        protected Phase03TCustomizeSectionObject _Phase03TCustomizeSection = new Phase03TCustomizeSectionObject();
        protected Phase03TaionSectionObject _Phase03TaionSection = new Phase03TaionSectionObject();
    }


    /// <summary>
    /// Adds no members; all state lives in GlobalActivationClass_Base.
    /// </summary>
    public class GlobalActivationClass : GlobalActivationClass_Base
    {
    }

    public class Phase01SectionObject_Base
    {
        /// <summary>
        /// Like the flags in the other sections, this one starts false until it is set.
        /// </summary>
        protected bool _isPhase01function;
        public virtual bool isPhase01function { get { return _isPhase01function; } set { this._isPhase01function = value; } }
    }

    public class Phase01SectionObject : Phase01SectionObject_Base
    {
    }

    public class Phase03SectionObject_Base
    {
        protected bool _isBldRelatefunction;
        public virtual bool isBldRelatefunction { get { return _isBldRelatefunction; } set { this._isBldRelatefunction = value; } }
    }

    public class Phase03SectionObject : Phase03SectionObject_Base
    {
    }

    public class Phase03MCustomizeSectionObject_Base
    {
        protected bool _isCalteniaCustomize;
        public virtual bool isCalteniaCustomize { get { return _isCalteniaCustomize; } set { this._isCalteniaCustomize = value; } }
    }

    public class Phase03MCustomizeSectionObject : Phase03MCustomizeSectionObject_Base
    {
    }

    public class Phase03TCustomizeSectionObject_Base
    {
        protected bool _isDrarizaCustomize;
        public virtual bool isDrarizaCustomize { get { return _isDrarizaCustomize; } set { this._isDrarizaCustomize = value; } }
    }

    public class Phase03TCustomizeSectionObject : Phase03TCustomizeSectionObject_Base
    {
    }

    public class Phase03TaionSectionObject_Base
    {
        protected bool _isTaionRelatefunction;
        public virtual bool isTaionRelatefunction { get { return _isTaionRelatefunction; } set { this._isTaionRelatefunction = value; } }
    }

    public class Phase03TaionSectionObject : Phase03TaionSectionObject_Base
    {
    }
}
