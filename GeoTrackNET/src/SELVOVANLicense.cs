// BMGGPSDevice.cs imports this namespace. The licence classes live in GeoTrackNET
// (SELVOVANGeoTrackLicense, SELVOVANGeoTrackLicenseProvider), so it holds no type.
namespace SELVOVANLicense
{
}
