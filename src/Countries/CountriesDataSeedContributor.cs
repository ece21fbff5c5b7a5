using Ixtetor.Galralin.CountryData.Districts;
using Ixtetor.Galralin.CountryData.Normalizers;
using Ixtetor.Galralin.CountryData.Subdistricts;
using Ixtetor.Galralin.CountryData.Subdivisions;
using Ixtetor.Galralin.Data;
using Ixtetor.Galralin.Domain.Repositories;
using Ixtetor.Galralin.DependencyInjection;
using Ixtetor.Galralin.Guids;
using Ixtetor.Galralin.Uow;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Ixtetor.Galralin.CountryData.Countries
{
    /// <summary>
    /// Seeds one country, its first-level regions and their districts; each record's ID comes from
    /// its numeric code, so rerunning finds existing rows instead of duplicating them.
    /// </summary>
    public class CountriesDataSeedContributor : IDataSeedContributor, ISingletonDependency
    {
        /// <summary>
        /// Set only after SaveChangesAsync succeeds, so if any step throws, the flag stays false
        /// and the next call runs the whole seed again.
        /// </summary>
        private bool IsSeeded;
        private readonly ICountryRepository _countryRepository;
        private readonly ISubdivisionRepository _subdivisionRepository;
        private readonly IDistrictRepository _districtRepository;
        private readonly ISubdistrictRepository _subdistrictRepository;
        private readonly IUnitOfWorkManager _unitOfWorkManager;
        private readonly ICountryNameNormalizer _countryNameNormalizer;
        public CountriesDataSeedContributor(
            ICountryRepository countryRepository,
            ISubdivisionRepository subdivisionRepository,
            IDistrictRepository districtRepository,
            ISubdistrictRepository subdistrictRepository,
            IUnitOfWorkManager unitOfWorkManager,
            ICountryNameNormalizer countryNameNormalizer)
        {
            _countryRepository = countryRepository;
            _subdivisionRepository = subdivisionRepository;
            _districtRepository = districtRepository;
            _unitOfWorkManager = unitOfWorkManager;
            _countryNameNormalizer = countryNameNormalizer;
            _subdistrictRepository = subdistrictRepository;
        }

        /// <summary>
        /// The context argument is not read; the same data is seeded whatever context is passed in.
        /// </summary>
        public async Task SeedAsync(DataSeedContext context)
        {
            if (IsSeeded)
            {
                return;
            }

            // Order matters only for readability and for the pending inserts; parent rows are
            // linked by IDs derived from codes, not by looking parents up, so each step needs only
            // the parent's numeric code.
            await SeedCountriesAsync().ConfigureAwait(false);
            await SeedSubdivisionsAsync().ConfigureAwait(false);
            await SeedDistrictsAsync().ConfigureAwait(false);
            await SeedSubdistrictsAsync().ConfigureAwait(false);

            // Relies on an ambient unit of work being active; the inserts above are pending until
            // this single save, so either all new rows of this run are written together or none
            // are.
            await _unitOfWorkManager.Current.SaveChangesAsync().ConfigureAwait(false);

            // Marked only after a successful save so that a failed run is retried on the next
            // call.
            IsSeeded = true;
        }

        protected virtual async Task SeedCountriesAsync()
        {
            // The country's numeric code 887 is also the value every subdivision below passes as
            // countryNumericCode; changing one without the other breaks the link.
            await CreateCountryAsync(887, "Yemen", "YEM", "YE", "YM", "YER", "967").ConfigureAwait(false);
        }

        protected virtual async Task SeedSubdivisionsAsync()
        {
            // Subdivision numeric codes 1 to 22 are the keys districts use as
            // subdivisionNumericCode, so renumbering here requires renumbering every district
            // group below.
            await CreateSubdivisionAsync(1, "Amant Al-Asmah", "YE-SA", 887).ConfigureAwait(false);
            await CreateSubdivisionAsync(2, "Sanaa", "YE-SN", 887).ConfigureAwait(false);
            await CreateSubdivisionAsync(3, "Aden", "YE-AD", 887).ConfigureAwait(false);
            await CreateSubdivisionAsync(4, "Al-Hodeidah", "YE-HU", 887).ConfigureAwait(false);
            await CreateSubdivisionAsync(5, "Thamar", "YE-DH", 887).ConfigureAwait(false);
            await CreateSubdivisionAsync(6, "Amran", "YE-AM", 887).ConfigureAwait(false);
            await CreateSubdivisionAsync(7, "Hajjah", "YE-HJ", 887).ConfigureAwait(false);
            await CreateSubdivisionAsync(8, "Ibb", "YE-IB", 887).ConfigureAwait(false);
            await CreateSubdivisionAsync(9, "Sa'dah", "YE-SD", 887).ConfigureAwait(false);
            await CreateSubdivisionAsync(10, "Al-Baidha", "YE-BA", 887).ConfigureAwait(false);
            await CreateSubdivisionAsync(11, "Shabwah", "YE-SH", 887).ConfigureAwait(false);
            await CreateSubdivisionAsync(12, "Taiz", "YE-TA", 887).ConfigureAwait(false);
            await CreateSubdivisionAsync(13, "Al-jawf", "YE-JA", 887).ConfigureAwait(false);
            await CreateSubdivisionAsync(14, "Ma'rib", "YE-MA", 887).ConfigureAwait(false);
            await CreateSubdivisionAsync(15, "Hadramot", "YE-HD", 887).ConfigureAwait(false);
            await CreateSubdivisionAsync(16, "Al-Maharah", "YE-MR", 887).ConfigureAwait(false);
            await CreateSubdivisionAsync(17, "Al-Dhale'", "YE-DA", 887).ConfigureAwait(false);
            await CreateSubdivisionAsync(18, "Al-Mahweet", "YE-MW", 887).ConfigureAwait(false);
            await CreateSubdivisionAsync(19, "Lahj", "YE-LA", 887).ConfigureAwait(false);
            await CreateSubdivisionAsync(20, "Raimah", "YE-RA", 887).ConfigureAwait(false);
            await CreateSubdivisionAsync(21, "Socatra", "YE-SU", 887).ConfigureAwait(false);
            await CreateSubdivisionAsync(22, "Abyan", "YE-AB", 887).ConfigureAwait(false);
        }

        /// <summary>
        /// District numeric codes run 1 to 333 without gaps and must stay unique, since each
        /// becomes the row's ID; a repeated code would be skipped by the existence check rather
        /// than inserted.
        /// </summary>
        protected virtual async Task SeedDistrictsAsync()
        {
            //Yemen/Sana'a Capital
            await CreateDistrictAsync(1, "Sana'a Al-qdimah", "YE-SA-SanaaAlqdimah", 1).ConfigureAwait(false);
            await CreateDistrictAsync(2, "Azal", "YE-SA-Azal", 1).ConfigureAwait(false);
            await CreateDistrictAsync(3, "Al-Safiah", "YE-SA-AlSafiah", 1).ConfigureAwait(false);
            await CreateDistrictAsync(4, "Al-Sabe'en", "YE-SA-AlSabeen", 1).ConfigureAwait(false);
            await CreateDistrictAsync(5, "Sh'oob", "YE-SA-Shoob", 1).ConfigureAwait(false);
            await CreateDistrictAsync(6, "Al-Wehdah", "YE-SA-AlWehdah", 1).ConfigureAwait(false);
            await CreateDistrictAsync(7, "Al-Tahrir", "YE-SA-AlTahrir", 1).ConfigureAwait(false);
            await CreateDistrictAsync(8, "Al-Thowarah", "YE-SA-AlThowarah", 1).ConfigureAwait(false);
            await CreateDistrictAsync(9, "Maeen", "YE-SA-Maeen", 1).ConfigureAwait(false);
            await CreateDistrictAsync(10, "Bni Al-Harith", "YE-SA-BniAlHarith", 1).ConfigureAwait(false);

            //Yemen/Sana'a Governorate
            await CreateDistrictAsync(11, "Hamdan", "YE-SN-Hamdan", 2).ConfigureAwait(false);
            await CreateDistrictAsync(12, "Arhab", "YE-SN-Arhab", 2).ConfigureAwait(false);
            await CreateDistrictAsync(13, "Jihanah", "YE-SN-Jihanah", 2).ConfigureAwait(false);
            await CreateDistrictAsync(14, "Bilad AL-Roos", "YE-SN-BiladALRoos", 2).ConfigureAwait(false);
            await CreateDistrictAsync(15, "Sanhan", "YE-SN-Sanhan", 2).ConfigureAwait(false);
            await CreateDistrictAsync(16, "Al-Hisn", "YE-SN-AlHisn", 2).ConfigureAwait(false);
            await CreateDistrictAsync(17, "Sa'fan", "YE-SN-Safan", 2).ConfigureAwait(false);
            await CreateDistrictAsync(18, "Bni Hishaish", "YE-SN-BniHishaish", 2).ConfigureAwait(false);
            await CreateDistrictAsync(19, "Al-Tial", "YE-SN-AlTial", 2).ConfigureAwait(false);
            await CreateDistrictAsync(20, "Khawlan", "YE-SN-Khawlan", 2).ConfigureAwait(false);
            await CreateDistrictAsync(21, "Bni Dhabian", "YE-SN-BniDhabian", 2).ConfigureAwait(false);
            await CreateDistrictAsync(22, "AL-Haimah Al-Kharijiah", "YE-SN-ALHaimahAlKharijiah", 2).ConfigureAwait(false);
            await CreateDistrictAsync(23, "Al-Haimah Al-Dakhiliah", "YE-SN-AlHaimahAlDakhiliah", 2).ConfigureAwait(false);
            await CreateDistrictAsync(24, "Manakhah", "YE-SN-Manakhah", 2).ConfigureAwait(false);
            await CreateDistrictAsync(25, "Nihm", "YE-SN-Nihm", 2).ConfigureAwait(false);
            await CreateDistrictAsync(26, "Bni Matar", "YE-SN-BniMatar", 2).ConfigureAwait(false);

            //Yemen/Aden Governorate
            await CreateDistrictAsync(27, "Dar Saad", "YE-AD-DarSaad", 3).ConfigureAwait(false);
            await CreateDistrictAsync(28, "Al-Shaikh Othman", "YE-AD-AlShaikhOthman", 3).ConfigureAwait(false);
            await CreateDistrictAsync(29, "Al-Mansorah", "YE-AD-AlMansorah", 3).ConfigureAwait(false);
            await CreateDistrictAsync(30, "Al-Boriqah", "YE-AD-AlBoriqah", 3).ConfigureAwait(false);
            await CreateDistrictAsync(31, "Al-Tawwahi", "YE-AD-AlTawwahi", 3).ConfigureAwait(false);
            await CreateDistrictAsync(32, "Khoor Maksar", "YE-AD-KhoorMaksar", 3).ConfigureAwait(false);
            await CreateDistrictAsync(33, "Seerh", "YE-AD-Seerh", 3).ConfigureAwait(false);
            await CreateDistrictAsync(34, "Al-Mo'alla", "YE-AD-AlMoalla", 3).ConfigureAwait(false);

            //Yemen/Al-Hodeidah Governorate
            await CreateDistrictAsync(35, "Bait Al-Fakih", "YE-HU-BaitAlFakih", 4).ConfigureAwait(false);
            await CreateDistrictAsync(36, "Al-Tohaita", "YE-HU-AlTohaita", 4).ConfigureAwait(false);
            await CreateDistrictAsync(37, "Kamaran", "YE-HU-Kamaran", 4).ConfigureAwait(false);
            await CreateDistrictAsync(38, "Al-Khookhah", "YE-HU-AlKhookhah", 4).ConfigureAwait(false);
            await CreateDistrictAsync(39, "Al-Doraihmi", "YE-HU-AlDoraihmi", 4).ConfigureAwait(false);
            await CreateDistrictAsync(40, "Al-Luhayyah", "YE-HU-AlLuhayyah", 4).ConfigureAwait(false);
            await CreateDistrictAsync(41, "Zabeed", "YE-HU-Zabeed", 4).ConfigureAwait(false);
            await CreateDistrictAsync(42, "Jabal Raas", "YE-HU-JabalRaas", 4).ConfigureAwait(false);
            await CreateDistrictAsync(43, "Al-Marawiah", "YE-HU-AlMarawiah", 4).ConfigureAwait(false);
            await CreateDistrictAsync(44, "Al-Jarrahi", "YE-HU-AlJarrahi", 4).ConfigureAwait(false);
            await CreateDistrictAsync(45, "Al-Zuhrah", "YE-HU-AlZuhrah", 4).ConfigureAwait(false);
            await CreateDistrictAsync(46, "Al-Mighlaf", "YE-HU-AlMighlaf", 4).ConfigureAwait(false);
            await CreateDistrictAsync(47, "Al-Mansoriah", "YE-HU-AlMansoriah", 4).ConfigureAwait(false);
            await CreateDistrictAsync(48, "Al-Zaydiyah", "YE-HU-AlZaydiyah", 4).ConfigureAwait(false);
            await CreateDistrictAsync(49, "Al-Hali", "YE-HU-AlHali", 4).ConfigureAwait(false);
            await CreateDistrictAsync(50, "Al-Hojailah", "YE-HU-AlHojailah", 4).ConfigureAwait(false);
            await CreateDistrictAsync(51, "Al-Sokhnah", "YE-HU-AlSokhnah", 4).ConfigureAwait(false);
            await CreateDistrictAsync(52, "Al-Munirah", "YE-HU-AlMunirah", 4).ConfigureAwait(false);
            await CreateDistrictAsync(53, "Al-Hook", "YE-HU-AlHook", 4).ConfigureAwait(false);
            await CreateDistrictAsync(54, "Al-Saleef", "YE-HU-AlSaleef", 4).ConfigureAwait(false);
            await CreateDistrictAsync(55, "Al-Mena", "YE-HU-AlMena", 4).ConfigureAwait(false);
            await CreateDistrictAsync(56, "Bajil", "YE-HU-Bajil", 4).ConfigureAwait(false);
            await CreateDistrictAsync(57, "Al-Dhahi", "YE-HU-AlDhahi", 4).ConfigureAwait(false);
            await CreateDistrictAsync(58, "Hais", "YE-HU-Hais", 4).ConfigureAwait(false);
            await CreateDistrictAsync(59, "Al-Qnawis", "YE-HU-AlQnawis", 4).ConfigureAwait(false);
            await CreateDistrictAsync(60, "Bora", "YE-HU-Bora", 4).ConfigureAwait(false);

            //Yemen/Dhamar Governorate
            await CreateDistrictAsync(61, "Jhran", "YE-DH-Jhran", 5).ConfigureAwait(false);
            await CreateDistrictAsync(62, "Otmah", "YE-DH-Otmah", 5).ConfigureAwait(false);
            // This name and its code contain a typographic apostrophe rather than the ASCII one
            // used elsewhere; the normalizer receives it as written.
            await CreateDistrictAsync(63, "Mayfa’at Ans", "YE-DH-Mayfa’atAns", 5).ConfigureAwait(false);
            await CreateDistrictAsync(64, "Al-Hada", "YE-DH-AlHada", 5).ConfigureAwait(false);
            await CreateDistrictAsync(65, "Ans", "YE-DH-Ans", 5).ConfigureAwait(false);
            await CreateDistrictAsync(66, "Wosab Al-Safil", "YE-DH-WosabAlSafil", 5).ConfigureAwait(false);
            await CreateDistrictAsync(67, "Wosab Al-Aali", "YE-DH-WosabAlAali", 5).ConfigureAwait(false);
            await CreateDistrictAsync(68, "Jabal Al-Sharq", "YE-DH-JabalAlSharq", 5).ConfigureAwait(false);
            await CreateDistrictAsync(69, "Al-Manar", "YE-DH-AlManar", 5).ConfigureAwait(false);
            await CreateDistrictAsync(70, "Maghrib Ans", "YE-DH-MaghribAns", 5).ConfigureAwait(false);
            await CreateDistrictAsync(71, "Dhoran Aanis", "YE-DH-DhoranAanis", 5).ConfigureAwait(false);
            await CreateDistrictAsync(72, "Thamar City", "YE-DH-ThamarCity", 5).ConfigureAwait(false);

            //Yemen/Amran Governorate
            await CreateDistrictAsync(73, "Harf Sofian", "YE-AM-HarfSofian", 6).ConfigureAwait(false);
            await CreateDistrictAsync(74, "Hooth", "YE-AM-Hooth", 6).ConfigureAwait(false);
            await CreateDistrictAsync(75, "Al-Ashah", "YE-AM-AlAshah", 6).ConfigureAwait(false);
            await CreateDistrictAsync(76, "Qiflt Ethar", "YE-AM-QifltEthar", 6).ConfigureAwait(false);
            await CreateDistrictAsync(77, "Shaharah", "YE-AM-Shaharah", 6).ConfigureAwait(false);
            await CreateDistrictAsync(78, "Al-Madan", "YE-AM-AlMadan", 6).ConfigureAwait(false);
            await CreateDistrictAsync(79, "Sowair", "YE-AM-Sowair", 6).ConfigureAwait(false);
            await CreateDistrictAsync(80, "Dholaimah Haboor", "YE-AM-DholaimahHaboor", 6).ConfigureAwait(false);
            await CreateDistrictAsync(81, "Al-Sawdah", "YE-AM-AlSawdah", 6).ConfigureAwait(false);
            await CreateDistrictAsync(82, "Khamer", "YE-AM-Khamer", 6).ConfigureAwait(false);
            await CreateDistrictAsync(83, "Thibain", "YE-AM-Thibain", 6).ConfigureAwait(false);
            await CreateDistrictAsync(84, "Kharif", "YE-AM-Kharif", 6).ConfigureAwait(false);
            await CreateDistrictAsync(85, "Raidah", "YE-AM-Raidah", 6).ConfigureAwait(false);
            await CreateDistrictAsync(86, "Eyal Yazeed Mountain", "YE-AM-EyalYazeedMountain", 6).ConfigureAwait(false);
            await CreateDistrictAsync(87, "Al-Sawd", "YE-AM-AlSawd", 6).ConfigureAwait(false);
            await CreateDistrictAsync(88, "Amran", "YE-AM-Amran", 6).ConfigureAwait(false);
            await CreateDistrictAsync(89, "Maswar", "YE-AM-Maswar", 6).ConfigureAwait(false);
            await CreateDistrictAsync(90, "Thula", "YE-AM-Thula", 6).ConfigureAwait(false);
            await CreateDistrictAsync(91, "Eial Sraih", "YE-AM-EialSraih", 6).ConfigureAwait(false);
            await CreateDistrictAsync(92, "Bni Soraim", "YE-AM-BniSoraim", 6).ConfigureAwait(false);

            //Yemen/Hajjah Governorate
            await CreateDistrictAsync(93, "Bakel Al-Meer", "YE-HJ-BakelAlMeer", 7).ConfigureAwait(false);
            await CreateDistrictAsync(94, "Bni Al-Awam", "YE-HJ-BniAlAwam", 7).ConfigureAwait(false);
            await CreateDistrictAsync(95, "Aflah Al-Sham", "YE-HJ-AflahAlSham", 7).ConfigureAwait(false);
            await CreateDistrictAsync(96, "Aflah Al-Yemen", "YE-HJ-AflahAlYemen", 7).ConfigureAwait(false);
            await CreateDistrictAsync(97, "Bni Qais Al-Tawr", "YE-HJ-BniQaisAlTawr", 7).ConfigureAwait(false);
            await CreateDistrictAsync(98, "Kohlan Al-Sharaf", "YE-HJ-KohlanAlSharaf", 7).ConfigureAwait(false);
            await CreateDistrictAsync(99, "Qohlan Affar", "YE-HJ-QohlanAffar", 7).ConfigureAwait(false);
            await CreateDistrictAsync(100, "Khiran Al-Mahrraq", "YE-HJ-KhiranAlMahrraq", 7).ConfigureAwait(false);
            await CreateDistrictAsync(101, "Hajjah", "YE-HJ-Hajjah", 7).ConfigureAwait(false);
            await CreateDistrictAsync(102, "Hajjah City", "YE-HJ-HajjahCity", 7).ConfigureAwait(false);
            await CreateDistrictAsync(103, "Qufl Shamar", "YE-HJ-QuflShamar", 7).ConfigureAwait(false);
            await CreateDistrictAsync(104, "Qarah", "YE-HJ-Qarah", 7).ConfigureAwait(false);
            await CreateDistrictAsync(105, "Aslm", "YE-HJ-Aslm", 7).ConfigureAwait(false);
            await CreateDistrictAsync(106, "Al-Jamimah", "YE-HJ-AlJamimah", 7).ConfigureAwait(false);
            await CreateDistrictAsync(107, "Wishhah", "YE-HJ-Wishhah", 7).ConfigureAwait(false);
            await CreateDistrictAsync(108, "Al-Shaghadrah", "YE-HJ-AlShaghadrah", 7).ConfigureAwait(false);
            await CreateDistrictAsync(109, "Al-Mahabishah", "YE-HJ-AlMahabishah", 7).ConfigureAwait(false);
            await CreateDistrictAsync(110, "Al-Maghribah", "YE-HJ-AlMaghribah", 7).ConfigureAwait(false);
            await CreateDistrictAsync(111, "Al-Miftah", "YE-HJ-AlMiftah", 7).ConfigureAwait(false);
            await CreateDistrictAsync(112, "Haradh", "YE-HJ-Haradh", 7).ConfigureAwait(false);
            await CreateDistrictAsync(113, "Hairan", "YE-HJ-Hairan", 7).ConfigureAwait(false);
            await CreateDistrictAsync(114, "Koshar", "YE-HJ-Koshar", 7).ConfigureAwait(false);
            await CreateDistrictAsync(115, "Sharis", "YE-HJ-Sharis", 7).ConfigureAwait(false);
            await CreateDistrictAsync(116, "Abs", "YE-HJ-Abs", 7).ConfigureAwait(false);
            await CreateDistrictAsync(117, "Koa'dnah", "YE-HJ-Koadnah", 7).ConfigureAwait(false);
            await CreateDistrictAsync(118, "Mabian", "YE-HJ-Mabian", 7).ConfigureAwait(false);
            await CreateDistrictAsync(119, "Al-Shahil", "YE-HJ-AlShahil", 7).ConfigureAwait(false);
            await CreateDistrictAsync(120, "Wdhrah", "YE-HJ-Wdhrah", 7).ConfigureAwait(false);
            await CreateDistrictAsync(121, "Mostaba'", "YE-HJ-Mostaba", 7).ConfigureAwait(false);
            await CreateDistrictAsync(122, "Meedi", "YE-HJ-Meedi", 7).ConfigureAwait(false);
            await CreateDistrictAsync(123, "Najrah", "YE-HJ-Najrah", 7).ConfigureAwait(false);

            //Yemen/Ibb Governorate
            await CreateDistrictAsync(124, "Al-Odain", "YE-IB-AlOdain", 8).ConfigureAwait(false);
            await CreateDistrictAsync(125, "Ibb", "YE-IB-Ibb", 8).ConfigureAwait(false);
            await CreateDistrictAsync(126, "Ba'dan", "YE-IB-Badan", 8).ConfigureAwait(false);
            await CreateDistrictAsync(127, "Jiblah", "YE-IB-Jiblah", 8).ConfigureAwait(false);
            await CreateDistrictAsync(128, "Al-Nadrah", "YE-IB-AlNadrah", 8).ConfigureAwait(false);
            await CreateDistrictAsync(129, "Hobaish", "YE-IB-Hobaish", 8).ConfigureAwait(false);
            await CreateDistrictAsync(130, "Hazm Al-Odain", "YE-IB-HazmAlOdain", 8).ConfigureAwait(false);
            await CreateDistrictAsync(131, "Thi Al-Sufal", "YE-IB-ThiAlSufal", 8).ConfigureAwait(false);
            await CreateDistrictAsync(132, "Al-Radhmah", "YE-IB-AlRadhmah", 8).ConfigureAwait(false);
            await CreateDistrictAsync(133, "Al-Sabrah", "YE-IB-AlSabrah", 8).ConfigureAwait(false);
            await CreateDistrictAsync(134, "Al-Saddah", "YE-IB-AlSaddah", 8).ConfigureAwait(false);
            await CreateDistrictAsync(135, "Al-Syiani", "YE-IB-AlSyiani", 8).ConfigureAwait(false);
            await CreateDistrictAsync(136, "Al-Sha'ir", "YE-IB-AlShair", 8).ConfigureAwait(false);
            await CreateDistrictAsync(137, "Al-Dhahar", "YE-IB-AlDhahar", 8).ConfigureAwait(false);
            await CreateDistrictAsync(138, "Fara' Al-Odain", "YE-IB-FaraAlOdain", 8).ConfigureAwait(false);
            await CreateDistrictAsync(139, "Al-Qafr", "YE-IB-AlQafr", 8).ConfigureAwait(false);
            await CreateDistrictAsync(140, "Al-Makhadrh", "YE-IB-AlMakhadrh", 8).ConfigureAwait(false);
            await CreateDistrictAsync(141, "Mothaikhrah", "YE-IB-Mothaikhrah", 8).ConfigureAwait(false);
            await CreateDistrictAsync(142, "Al-Mashnnah", "YE-IB-AlMashnnah", 8).ConfigureAwait(false);
            await CreateDistrictAsync(143, "Yareem", "YE-IB-Yareem", 8).ConfigureAwait(false);

            //Yemen/Sa'dah Governorate
            await CreateDistrictAsync(144, "Al-Hishwah", "YE-SD-AlHishwah", 9).ConfigureAwait(false);
            await CreateDistrictAsync(145, "Al-Safra'a", "YE-SD-AlSafraa", 9).ConfigureAwait(false);
            await CreateDistrictAsync(146, "Al-Dhahir", "YE-SD-AlDhahir", 9).ConfigureAwait(false);
            await CreateDistrictAsync(147, "Baqim", "YE-SD-Baqim", 9).ConfigureAwait(false);
            await CreateDistrictAsync(148, "Haidan", "YE-SD-Haidan", 9).ConfigureAwait(false);
            await CreateDistrictAsync(149, "Razih", "YE-SD-Razih", 9).ConfigureAwait(false);
            await CreateDistrictAsync(150, "Saqain", "YE-SD-Saqain", 9).ConfigureAwait(false);
            await CreateDistrictAsync(151, "Sahar", "YE-SD-Sahar", 9).ConfigureAwait(false);
            await CreateDistrictAsync(152, "Shida'a", "YE-SD-Shidaa", 9).ConfigureAwait(false);
            await CreateDistrictAsync(153, "Sa'dah", "YE-SD-Sadah", 9).ConfigureAwait(false);
            await CreateDistrictAsync(154, "Ghamer", "YE-SD-Ghamer", 9).ConfigureAwait(false);
            await CreateDistrictAsync(155, "Qatabir", "YE-SD-Qatabir", 9).ConfigureAwait(false);
            await CreateDistrictAsync(156, "Kitaf and Bog'", "YE-SD-KitafandBog", 9).ConfigureAwait(false);
            await CreateDistrictAsync(157, "Majz", "YE-SD-Majz", 9).ConfigureAwait(false);
            await CreateDistrictAsync(158, "Munabbih", "YE-SD-Munabbih", 9).ConfigureAwait(false);

            //Yemen/Al-Baidha Governorate
            await CreateDistrictAsync(159, "Al-Baidha City", "YE-BA-AlBaidhaCity", 10).ConfigureAwait(false);
            await CreateDistrictAsync(160, "Al-Baidha", "YE-BA-AlBaidha", 10).ConfigureAwait(false);
            await CreateDistrictAsync(161, "Al-Zaher", "YE-BA-AlZaher", 10).ConfigureAwait(false);
            await CreateDistrictAsync(162, "Radman", "YE-BA-Radman", 10).ConfigureAwait(false);
            await CreateDistrictAsync(163, "Al-Riashiah", "YE-BA-AlRiashiah", 10).ConfigureAwait(false);
            await CreateDistrictAsync(164, "Al-Swadiah", "YE-BA-AlSwadiah", 10).ConfigureAwait(false);
            await CreateDistrictAsync(165, "Al-Shariah", "YE-BA-AlShariah", 10).ConfigureAwait(false);
            await CreateDistrictAsync(166, "Sabah", "YE-BA-Sabah", 10).ConfigureAwait(false);
            await CreateDistrictAsync(167, "Al-Sawma'ah", "YE-BA-AlSawmaah", 10).ConfigureAwait(false);
            await CreateDistrictAsync(168, "Al-Tiffah", "YE-BA-AlTiffah", 10).ConfigureAwait(false);
            await CreateDistrictAsync(169, "Al-Arsh", "YE-BA-AlArsh", 10).ConfigureAwait(false);
            await CreateDistrictAsync(170, "Al-Qurishiah", "YE-BA-AlQurishiah", 10).ConfigureAwait(false);
            await CreateDistrictAsync(171, "Thi Na'em", "YE-BA-ThiNaem", 10).ConfigureAwait(false);
            await CreateDistrictAsync(172, "Maswarah", "YE-BA-Maswarah", 10).ConfigureAwait(false);
            await CreateDistrictAsync(173, "Mukiras", "YE-BA-Mukiras", 10).ConfigureAwait(false);
            await CreateDistrictAsync(174, "Al-Malajim", "YE-BA-AlMalajim", 10).ConfigureAwait(false);
            await CreateDistrictAsync(175, "Nati'", "YE-BA-Nati", 10).ConfigureAwait(false);
            await CreateDistrictAsync(176, "Na'man", "YE-BA-Naman", 10).ConfigureAwait(false);
            await CreateDistrictAsync(177, "Wild Rabee'", "YE-BA-WildRabee", 10).ConfigureAwait(false);
            await CreateDistrictAsync(178, "Rada'", "YE-BA-Rada", 10).ConfigureAwait(false);

            //Yemen/Shabwah Governorate
            await CreateDistrictAsync(179, "Al-Rawdhah", "YE-SH-AlRawdhah", 11).ConfigureAwait(false);
            await CreateDistrictAsync(180, "Bayhan", "YE-SH-Bayhan", 11).ConfigureAwait(false);
            await CreateDistrictAsync(181, "Jardan", "YE-SH-Jardan", 11).ConfigureAwait(false);
            await CreateDistrictAsync(182, "Habban", "YE-SH-Habban", 11).ConfigureAwait(false);
            await CreateDistrictAsync(183, "Ain", "YE-SH-Ain", 11).ConfigureAwait(false);
            await CreateDistrictAsync(184, "Hotaib", "YE-SH-Hotaib", 11).ConfigureAwait(false);
            await CreateDistrictAsync(185, "Duhur", "YE-SH-Duhur", 11).ConfigureAwait(false);
            await CreateDistrictAsync(186, "Rudhoom", "YE-SH-Rudhoom", 11).ConfigureAwait(false);
            await CreateDistrictAsync(187, "Al-Sa'eed", "YE-SH-AlSaeed", 11).ConfigureAwait(false);
            await CreateDistrictAsync(188, "Al-Talh", "YE-SH-AlTalh", 11).ConfigureAwait(false);
            await CreateDistrictAsync(189, "Ataq", "YE-SH-Ataq", 11).ConfigureAwait(false);
            await CreateDistrictAsync(190, "Arma'", "YE-SH-Arma", 11).ConfigureAwait(false);
            await CreateDistrictAsync(191, "Osailan", "YE-SH-Osailan", 11).ConfigureAwait(false);
            await CreateDistrictAsync(192, "Markhah Al-Sofla", "YE-SH-MarkhahAlSofla", 11).ConfigureAwait(false);
            await CreateDistrictAsync(193, "Markhah Al-Olia", "YE-SH-MarkhahAlOlia", 11).ConfigureAwait(false);
            await CreateDistrictAsync(194, "Maifa'h", "YE-SH-Maifah", 11).ConfigureAwait(false);
            await CreateDistrictAsync(195, "Nesab", "YE-SH-Nesab", 11).ConfigureAwait(false);

            //Yemen/Taiz Governorate
            await CreateDistrictAsync(196, "Mawiah", "YE-TA-Mawiah", 12).ConfigureAwait(false);
            await CreateDistrictAsync(197, "Shara'b Al-Salam", "YE-TA-SharabAlSalam", 12).ConfigureAwait(false);
            await CreateDistrictAsync(198, "Shara'b Al-Rawnah", "YE-TA-SharabAlRawnah", 12).ConfigureAwait(false);
            await CreateDistrictAsync(199, "Maqbana", "YE-TA-Maqbana", 12).ConfigureAwait(false);
            await CreateDistrictAsync(200, "Al-Makha", "YE-TA-AlMakha", 12).ConfigureAwait(false);
            await CreateDistrictAsync(201, "Thubab", "YE-TA-Thubab", 12).ConfigureAwait(false);
            await CreateDistrictAsync(202, "Mawza'", "YE-TA-Mawza", 12).ConfigureAwait(false);
            await CreateDistrictAsync(203, "Habashi Mountain", "YE-TA-HabashiMountain", 12).ConfigureAwait(false);
            await CreateDistrictAsync(204, "Mashra'a and Hadnan", "YE-TA-MashraaandHadnan", 12).ConfigureAwait(false);
            await CreateDistrictAsync(205, "Saber Al-Mawadim", "YE-TA-SaberAlMawadim", 12).ConfigureAwait(false);
            await CreateDistrictAsync(206, "Al-Misrakh", "YE-TA-AlMisrakh", 12).ConfigureAwait(false);
            await CreateDistrictAsync(207, "Khadeer", "YE-TA-Khadeer", 12).ConfigureAwait(false);
            await CreateDistrictAsync(208, "Al-Selw", "YE-TA-AlSelw", 12).ConfigureAwait(false);
            await CreateDistrictAsync(209, "Al-Shamaiatain", "YE-TA-AlShamaiatain", 12).ConfigureAwait(false);
            await CreateDistrictAsync(210, "Al-Waz'iah", "YE-TA-AlWaziah", 12).ConfigureAwait(false);
            await CreateDistrictAsync(211, "Haifan", "YE-TA-Haifan", 12).ConfigureAwait(false);
            await CreateDistrictAsync(212, "Al-Mathfar", "YE-TA-AlMathfar", 12).ConfigureAwait(false);
            await CreateDistrictAsync(213, "Al-Qahera", "YE-TA-AlQahera", 12).ConfigureAwait(false);
            await CreateDistrictAsync(214, "Salah", "YE-TA-Salah", 12).ConfigureAwait(false);
            await CreateDistrictAsync(215, "Al-Taiziah", "YE-TA-AlTaiziah", 12).ConfigureAwait(false);
            await CreateDistrictAsync(216, "Al-Ma'afer", "YE-TA-AlMaafer", 12).ConfigureAwait(false);
            await CreateDistrictAsync(217, "Al-Mawasit", "YE-TA-AlMawasit", 12).ConfigureAwait(false);
            await CreateDistrictAsync(218, "Sama'", "YE-TA-Sama", 12).ConfigureAwait(false);

            //Yemen/Al-jawf Governorate
            await CreateDistrictAsync(219, "Barat Al-enan", "YE-JA-BaratAlenan", 13).ConfigureAwait(false);
            await CreateDistrictAsync(220, "Al-Hazm", "YE-JA-AlHazm", 13).ConfigureAwait(false);
            await CreateDistrictAsync(221, "Al-Humaidat", "YE-JA-AlHumaidat", 13).ConfigureAwait(false);
            // Like the district under subdivision 5, this entry uses a typographic apostrophe in
            // both name and code.
            await CreateDistrictAsync(222, "Khab and Al-Sha’af", "YE-JA-KhabandAlSha’af", 13).ConfigureAwait(false);
            await CreateDistrictAsync(223, "Kharab Al-Marashi", "YE-JA-KharabAlMarashi", 13).ConfigureAwait(false);
            await CreateDistrictAsync(224, "Al-Khalq", "YE-JA-AlKhalq", 13).ConfigureAwait(false);
            await CreateDistrictAsync(225, "Rajozah", "YE-JA-Rajozah", 13).ConfigureAwait(false);
            await CreateDistrictAsync(226, "Al-Zaher", "YE-JA-AlZaher", 13).ConfigureAwait(false);
            await CreateDistrictAsync(227, "Al-Ghail", "YE-JA-AlGhail", 13).ConfigureAwait(false);
            await CreateDistrictAsync(228, "Al-Mutoon", "YE-JA-AlMutoon", 13).ConfigureAwait(false);
            await CreateDistrictAsync(229, "Al-Masloob", "YE-JA-AlMasloob", 13).ConfigureAwait(false);
            await CreateDistrictAsync(230, "Al-Matmmah", "YE-JA-AlMatmmah", 13).ConfigureAwait(false);

            //Yemen/Ma'rib Governorate
            await CreateDistrictAsync(231, "Bedbedah", "YE-MA-Bedbedah", 14).ConfigureAwait(false);
            await CreateDistrictAsync(232, "Morad Mountain", "YE-MA-MoradMountain", 14).ConfigureAwait(false);
            await CreateDistrictAsync(233, "Madghal Al-Gida'an", "YE-MA-MadghalAlGidaan", 14).ConfigureAwait(false);
            await CreateDistrictAsync(234, "Ma'rib City", "YE-MA-MaribCity", 14).ConfigureAwait(false);
            await CreateDistrictAsync(235, "Hareeb", "YE-MA-Hareeb", 14).ConfigureAwait(false);
            await CreateDistrictAsync(236, "Hareeb Al-Qaramish", "YE-MA-HareebAlQaramish", 14).ConfigureAwait(false);
            await CreateDistrictAsync(237, "Rahabah", "YE-MA-Rahabah", 14).ConfigureAwait(false);
            await CreateDistrictAsync(238, "Raghwan", "YE-MA-Raghwan", 14).ConfigureAwait(false);
            await CreateDistrictAsync(239, "Sirwah", "YE-MA-Sirwah", 14).ConfigureAwait(false);
            await CreateDistrictAsync(240, "Al-Abdiah", "YE-MA-AlAbdiah", 14).ConfigureAwait(false);
            await CreateDistrictAsync(241, "Mahliah", "YE-MA-Mahliah", 14).ConfigureAwait(false);
            await CreateDistrictAsync(242, "Al-Jobah", "YE-MA-AlJobah", 14).ConfigureAwait(false);
            await CreateDistrictAsync(243, "Majzar", "YE-MA-Majzar", 14).ConfigureAwait(false);
            await CreateDistrictAsync(244, "Ma'rib", "YE-MA-Marib", 14).ConfigureAwait(false);

            //Yemen/Hadramout Governorate
            await CreateDistrictAsync(245, "Al-Mokalla", "YE-HD-AlMokalla", 15).ConfigureAwait(false);
            await CreateDistrictAsync(246, "Thamood", "YE-HD-Thamood", 15).ConfigureAwait(false);
            await CreateDistrictAsync(247, "Al-Qaf", "YE-HD-AlQaf", 15).ConfigureAwait(false);
            await CreateDistrictAsync(248, "Zamakh and Manookh", "YE-HD-ZamakhandManookh", 15).ConfigureAwait(false);
            await CreateDistrictAsync(249, "Hajr", "YE-HD-Hajr", 15).ConfigureAwait(false);
            await CreateDistrictAsync(250, "Al-Abr", "YE-HD-AlAbr", 15).ConfigureAwait(false);
            await CreateDistrictAsync(251, "Al-Qatn", "YE-HD-AlQatn", 15).ConfigureAwait(false);
            await CreateDistrictAsync(252, "Shibam", "YE-HD-Shibam", 15).ConfigureAwait(false);
            await CreateDistrictAsync(253, "Sah", "YE-HD-Sah", 15).ConfigureAwait(false);
            await CreateDistrictAsync(254, "Say'on", "YE-HD-Sayon", 15).ConfigureAwait(false);
            await CreateDistrictAsync(255, "Tarim", "YE-HD-Tarim", 15).ConfigureAwait(false);
            await CreateDistrictAsync(256, "Al-Soom", "YE-HD-AlSoom", 15).ConfigureAwait(false);
            await CreateDistrictAsync(257, "Al-Raidah and Qusaier", "YE-HD-AlRaidahandQusaier", 15).ConfigureAwait(false);
            await CreateDistrictAsync(258, "Al-Dais", "YE-HD-AlDais", 15).ConfigureAwait(false);
            await CreateDistrictAsync(259, "Al-Shihr", "YE-HD-AlShihr", 15).ConfigureAwait(false);
            await CreateDistrictAsync(260, "Ghail Bin Yameen", "YE-HD-GhailBinYameen", 15).ConfigureAwait(false);
            await CreateDistrictAsync(261, "Ghail Ba Wazeer", "YE-HD-GhailBaWazeer", 15).ConfigureAwait(false);
            await CreateDistrictAsync(262, "Dawa'an", "YE-HD-Dawaan", 15).ConfigureAwait(false);
            await CreateDistrictAsync(263, "Amd", "YE-HD-Amd", 15).ConfigureAwait(false);
            await CreateDistrictAsync(264, "Al-Ayn Valley", "YE-HD-AlAynValley", 15).ConfigureAwait(false);
            await CreateDistrictAsync(265, "Raikhyah", "YE-HD-Raikhyah", 15).ConfigureAwait(false);
            await CreateDistrictAsync(266, "Yabo'th", "YE-HD-Yaboth", 15).ConfigureAwait(false);
            await CreateDistrictAsync(267, "Hajar Al-Saia'ar", "YE-HD-HajarAlSaiaar", 15).ConfigureAwait(false);
            await CreateDistrictAsync(268, "Barom Maifa'a", "YE-HD-BaromMaifaa", 15).ConfigureAwait(false);
            await CreateDistrictAsync(269, "Al-Dhlia'ah", "YE-HD-AlDhliaah", 15).ConfigureAwait(false);
            await CreateDistrictAsync(270, "Rumah", "YE-HD-Rumah", 15).ConfigureAwait(false);
            await CreateDistrictAsync(271, "Huridhah", "YE-HD-Huridhah", 15).ConfigureAwait(false);
            await CreateDistrictAsync(272, "Al-Mokalla City", "YE-HD-AlMokallaCity", 15).ConfigureAwait(false);

            //Yemen/Al-Maharah Governorate
            await CreateDistrictAsync(273, "Haat", "YE-MR-Haat", 16).ConfigureAwait(false);
            await CreateDistrictAsync(274, "Hsween", "YE-MR-Hsween", 16).ConfigureAwait(false);
            await CreateDistrictAsync(275, "Hawf", "YE-MR-Hawf", 16).ConfigureAwait(false);
            await CreateDistrictAsync(276, "Syhoot", "YE-MR-Syhoot", 16).ConfigureAwait(false);
            await CreateDistrictAsync(277, "Shihin", "YE-MR-Shihin", 16).ConfigureAwait(false);
            await CreateDistrictAsync(278, "Al-Ghaidhah", "YE-MR-AlGhaidhah", 16).ConfigureAwait(false);
            await CreateDistrictAsync(279, "Qashn", "YE-MR-Qashn", 16).ConfigureAwait(false);
            await CreateDistrictAsync(280, "Al-Masilah", "YE-MR-AlMasilah", 16).ConfigureAwait(false);
            await CreateDistrictAsync(281, "Man'r", "YE-MR-Manr", 16).ConfigureAwait(false);

            //Yemen/Al-Dhale' Governorate
            await CreateDistrictAsync(282, "Al-Azariq", "YE-DA-AlAzariq", 17).ConfigureAwait(false);
            await CreateDistrictAsync(283, "Al-Hasha'", "YE-DA-AlHasha", 17).ConfigureAwait(false);
            await CreateDistrictAsync(284, "Al-Hosain", "YE-DA-AlHosain", 17).ConfigureAwait(false);
            await CreateDistrictAsync(285, "Al-Sho'aib", "YE-DA-AlShoaib", 17).ConfigureAwait(false);
            await CreateDistrictAsync(286, "Al-Dhale'", "YE-DA-AlDhale", 17).ConfigureAwait(false);
            await CreateDistrictAsync(287, "Joban", "YE-DA-Joban", 17).ConfigureAwait(false);
            await CreateDistrictAsync(288, "Jehaf", "YE-DA-Jehaf", 17).ConfigureAwait(false);
            await CreateDistrictAsync(289, "Damt", "YE-DA-Damt", 17).ConfigureAwait(false);
            await CreateDistrictAsync(290, "Qa'tabah", "YE-DA-Qatabah", 17).ConfigureAwait(false);

            //Yemen/Al-Mahweet Governorate
            await CreateDistrictAsync(291, "Melhan", "YE-MW-Melhan", 18).ConfigureAwait(false);
            await CreateDistrictAsync(292, "Al-Khabt", "YE-MW-AlKhabt", 18).ConfigureAwait(false);
            await CreateDistrictAsync(293, "Al-Tawilah", "YE-MW-AlTawilah", 18).ConfigureAwait(false);
            await CreateDistrictAsync(294, "Bni Sa'd", "YE-MW-BniSad", 18).ConfigureAwait(false);
            await CreateDistrictAsync(295, "Al-Rojom", "YE-MW-AlRojom", 18).ConfigureAwait(false);
            await CreateDistrictAsync(296, "Al-Mahweet", "YE-MW-AlMahweet", 18).ConfigureAwait(false);
            await CreateDistrictAsync(297, "Al-Mahweet City", "YE-MW-AlMahweetCity", 18).ConfigureAwait(false);
            await CreateDistrictAsync(298, "Shibam Kawkaban", "YE-MW-ShibamKawkaban", 18).ConfigureAwait(false);
            await CreateDistrictAsync(299, "Hofash", "YE-MW-Hofash", 18).ConfigureAwait(false);

            //Yemen/Lahj Governorate
            await CreateDistrictAsync(300, "Al-Had", "YE-LA-AlHad", 19).ConfigureAwait(false);
            await CreateDistrictAsync(301, "Al-Hotah", "YE-LA-AlHotah", 19).ConfigureAwait(false);
            await CreateDistrictAsync(302, "Al-Qabbaytah", "YE-LA-AlQabbaytah", 19).ConfigureAwait(false);
            await CreateDistrictAsync(303, "Al-Mosaimeer", "YE-LA-AlMosaimeer", 19).ConfigureAwait(false);
            await CreateDistrictAsync(304, "Al-Madharaba and Al-A'ara", "YE-LA-AlMadharabaandAlAara", 19).ConfigureAwait(false);
            await CreateDistrictAsync(305, "Al-Muflhi", "YE-LA-AlMuflhi", 19).ConfigureAwait(false);
            await CreateDistrictAsync(306, "Al-Maqatirah", "YE-LA-AlMaqatirah", 19).ConfigureAwait(false);
            await CreateDistrictAsync(307, "Al-Milah", "YE-LA-AlMilah", 19).ConfigureAwait(false);
            await CreateDistrictAsync(308, "Tbn", "YE-LA-Tbn", 19).ConfigureAwait(false);
            await CreateDistrictAsync(309, "Halimain", "YE-LA-Halimain", 19).ConfigureAwait(false);
            await CreateDistrictAsync(310, "Hobail Jabr", "YE-LA-HobailJabr", 19).ConfigureAwait(false);
            await CreateDistrictAsync(311, "Radfan", "YE-LA-Radfan", 19).ConfigureAwait(false);
            await CreateDistrictAsync(312, "Toor Al-Baha", "YE-LA-ToorAlBaha", 19).ConfigureAwait(false);
            await CreateDistrictAsync(313, "Yafe'", "YE-LA-Yafe", 19).ConfigureAwait(false);
            await CreateDistrictAsync(314, "Yahar", "YE-LA-Yahar", 19).ConfigureAwait(false);

            //Yemen/Raimah Governorate
            await CreateDistrictAsync(315, "Bilad Al-Ta'am", "YE-RA-BiladAlTaam", 20).ConfigureAwait(false);
            await CreateDistrictAsync(316, "Al-Salfiah", "YE-RA-AlSalfiah", 20).ConfigureAwait(false);
            await CreateDistrictAsync(317, "Al-Jabeen", "YE-RA-AlJabeen", 20).ConfigureAwait(false);
            await CreateDistrictAsync(318, "Mizhir", "YE-RA-Mizhir", 20).ConfigureAwait(false);
            await CreateDistrictAsync(319, "Kosmah", "YE-RA-Kosmah", 20).ConfigureAwait(false);
            await CreateDistrictAsync(320, "Al-ja'faria", "YE-RA-Aljafaria", 20).ConfigureAwait(false);

            //Yemen/Socotra Governorate
            await CreateDistrictAsync(321, "Hadibu", "YE-SU-Hadibu", 21).ConfigureAwait(false);
            await CreateDistrictAsync(322, "Qulansiyah and 'Abd-al-Kuri", "YE-SU-QulansiyahandAbdalKuri", 21).ConfigureAwait(false);

            //Yemen/Abyan Governorate
            await CreateDistrictAsync(323, "Mudiyah", "YE-AB-Mudiyah", 22).ConfigureAwait(false);
            await CreateDistrictAsync(324, "Al Mahfid", "YE-AB-AlMahfid", 22).ConfigureAwait(false);
            await CreateDistrictAsync(325, "Jayshan", "YE-AB-Jayshan", 22).ConfigureAwait(false);
            await CreateDistrictAsync(326, "Lawdar", "YE-AB-Lawdar", 22).ConfigureAwait(false);
            await CreateDistrictAsync(327, "Sabah", "YE-AB-Sabah", 22).ConfigureAwait(false);
            await CreateDistrictAsync(328, "Rusud", "YE-AB-Rusud", 22).ConfigureAwait(false);
            await CreateDistrictAsync(329, "Sarar", "YE-AB-Sarar", 22).ConfigureAwait(false);
            await CreateDistrictAsync(330, "Al-Wadhi'", "YE-AB-AlWadhi", 22).ConfigureAwait(false);
            await CreateDistrictAsync(331, "Ahwar", "YE-AB-Ahwar", 22).ConfigureAwait(false);
            await CreateDistrictAsync(332, "Zunjubar", "YE-AB-Zunjubar", 22).ConfigureAwait(false);
            await CreateDistrictAsync(333, "Khanfar", "YE-AB-Khanfar", 22).ConfigureAwait(false);
        } 

        /// <summary>
        /// Left empty; no subdistrict rows are seeded, so CreateSubdistrictAsync is never called
        /// from this class, though subclasses may override this.
        /// </summary>
        protected virtual async Task SeedSubdistrictsAsync()
        {
            await Task.CompletedTask.ConfigureAwait(false);
        }

        /// <summary>
        /// Takes a ushort code, while subdivisions and districts take uint, so ToGuid here is the
        /// ushort overload and the parent link in CreateSubdivisionAsync must use the same ushort
        /// value to produce the same GUID.
        /// </summary>
        protected virtual async Task CreateCountryAsync(ushort numericCode, string name, string code, string iso2Code, string fipsCode, string currencyCode, string phoneCode)
        {
            // The normalized form is computed before the existence check, so the normalizer runs
            // even when the row already exists.
            string normalizedName = NormalizeName(name);

            var id = numericCode.ToGuid();
            // Unlike the other Create methods, existence is checked by numeric code rather than by
            // the derived ID; a country inserted elsewhere with this code but a different ID is
            // still treated as present.
            if (!await _countryRepository.AnyAsync(x => x.NumericCode == numericCode).ConfigureAwait(false))
            {
                // Argument order follows the Country constructor: ID and numeric code first, then
                // the three-letter code, names, two-letter code, FIPS code, currency and phone
                // code.
                await _countryRepository.InsertAsync(new Country(
                    id,
                    numericCode,
                    code,
                    name,
                    normalizedName,
                    iso2Code,
                    fipsCode,
                    currencyCode,
                    phoneCode)).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The parent country is referenced by converting its numeric code to a GUID, so the
        /// country row must have been created with the same conversion for the link to resolve.
        /// </summary>
        protected virtual async Task CreateSubdivisionAsync(uint numericCode, string name, string code, ushort countryNumericCode)
        {
            string normalizedName = NormalizeName(name);

            var id = numericCode.ToGuid();
            // Existence is checked by the derived ID, making the call idempotent: a row already in
            // the store, or one already inserted into this unit of work if the query sees it, is
            // left untouched, including its name and code.
            if (!await _subdivisionRepository.AnyAsync(x => x.Id == id).ConfigureAwait(false))
            {
                await _subdivisionRepository.InsertAsync(new Subdivision(
                    id,
                    countryNumericCode.ToGuid(),
                    numericCode,
                    code,
                    name,
                    normalizedName)).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The subdivision is referenced by its numeric code converted to a GUID, which must match
        /// the ID CreateSubdivisionAsync produced for that code.
        /// </summary>
        protected virtual async Task CreateDistrictAsync(uint numericCode, string name, string code, uint subdivisionNumericCode)
        {
            string normalizedName = NormalizeName(name);

            var id = numericCode.ToGuid();
            // Same rule as for subdivisions: an existing row with this ID is kept as is, so
            // changed names or parents are not applied on rerun.
            if (!await _districtRepository.AnyAsync(x => x.Id == id).ConfigureAwait(false))
            {
                await _districtRepository.InsertAsync(new District(
                    id,
                    subdivisionNumericCode.ToGuid(),
                    numericCode,
                    code,
                    name,
                    normalizedName)).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Follows the same pattern as the district method, linking to the district whose numeric
        /// code converts to the same GUID.
        /// </summary>
        protected virtual async Task CreateSubdistrictAsync(uint numericCode, string name, string code, uint districtNumericCode)
        {
            string normalizedName = NormalizeName(name);

            var id = numericCode.ToGuid();
            if (!await _subdistrictRepository.AnyAsync(x => x.Id == id).ConfigureAwait(false))
            {
                await _subdistrictRepository.InsertAsync(new Subdistrict(
                    id,
                    districtNumericCode.ToGuid(),
                    numericCode,
                    code,
                    name,
                    normalizedName)).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Every entity's normalized name goes through the country name normalizer, so all levels
        /// share one normalization rule.
        /// </summary>
        string NormalizeName(string name)
        {
            return _countryNameNormalizer.NormalizeName(name);
        }
    }
}
