/*
 * Empty class; declares the type with no fields or methods.
 */
namespace ProtoPartner {
	class C0735_PartnerGeniusConfirmRespMessage {}
}
