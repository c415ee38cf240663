// Stand-in: EF4 provider for PostgreSQL over Npgsql; no served package does this.
// The provider manifest: PostgreSQL store types and their mapping to EDM types.
using System.Data.Common;
using System.Data.Metadata.Edm;
using System.Xml;

namespace NpgsqlEF4
{
    public sealed class NpgsqlProviderManifest : DbXmlEnabledProviderManifest
    {
        public NpgsqlProviderManifest()
            : base(XmlReader.Create(typeof(NpgsqlProviderManifest).Assembly.GetManifestResourceStream("NpgsqlEF4.NpgsqlProviderManifest.xml")))
        {
        }

        /// <summary>
        /// This stub gives null for every information type, so no store schema definition or store
        /// schema mapping is available; Npgsql's own provider manifest returns XmlReaders for those
        /// two types.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType)
        {
            return null;
        }

        public override bool SupportsEscapingLikeArgument(out char escapeCharacter)
        {
            escapeCharacter = '\\';
            return true;
        }

        public override string EscapeLikeArgument(string argument)
        {
            return argument.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var kind = ((PrimitiveType)storeType.EdmType).PrimitiveTypeKind;
            var edm = PrimitiveType.GetEdmPrimitiveType(kind);
            Facet f;
            switch (kind)
            {
                case PrimitiveTypeKind.String:
                    return storeType.EdmType.Name == "varchar" && storeType.Facets.TryGetValue("MaxLength", false, out f) && !f.IsUnbounded && f.Value != null
                        ? TypeUsage.CreateStringTypeUsage(edm, true, false, (int)f.Value)
                        : TypeUsage.CreateStringTypeUsage(edm, true, false);
                case PrimitiveTypeKind.Decimal:
                    Facet s;
                    return storeType.Facets.TryGetValue("Precision", false, out f) && f.Value != null && storeType.Facets.TryGetValue("Scale", false, out s) && s.Value != null
                        ? TypeUsage.CreateDecimalTypeUsage(edm, (byte)f.Value, (byte)s.Value)
                        : TypeUsage.CreateDecimalTypeUsage(edm);
                case PrimitiveTypeKind.Binary:
                    return TypeUsage.CreateBinaryTypeUsage(edm, false);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            Facet f;
            if (kind == PrimitiveTypeKind.String && edmType.Facets.TryGetValue("MaxLength", false, out f) && !f.IsUnbounded && f.Value != null)
                return TypeUsage.CreateStringTypeUsage(StoreTypeNameToStorePrimitiveType["varchar"], true, false, (int)f.Value);
            var store = StoreTypeNameToStorePrimitiveType[SqlGenerator.StoreTypeName(kind)];
            Facet s;
            if (kind == PrimitiveTypeKind.Decimal && edmType.Facets.TryGetValue("Precision", false, out f) && f.Value != null && edmType.Facets.TryGetValue("Scale", false, out s) && s.Value != null)
                return TypeUsage.CreateDecimalTypeUsage(store, (byte)f.Value, (byte)s.Value);
            return TypeUsage.CreateDefaultTypeUsage(store);
        }
    }
}
