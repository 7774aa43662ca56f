/*
 * Turns a fixed set of interface label keys into text in the user's current language, using a
 * two-level lookup inside the partial clsCulture class. Translate first picks a block by the exact
 * key passed in. It then picks a string inside that block by the current value of
 * fUserCultureName. When either lookup finds no match, the input comes back unchanged, so unknown
 * keys and unlisted languages show the key text itself. The method only reads fUserCultureName and
 * writes no state, so its result depends only on the argument and that field at call time; the
 * field must hold the wanted language before labels are built.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace TorvaRia
{
	public partial class clsCulture
	{

#region Translation Stuff

		/// <summary>
		/// Returns the text for sInput in the current culture, or sInput itself when no entry
		/// applies. Every case label is a compile-time constant, so each key and each language
		/// label must be a const string. Two keys with the same value, or two languages with the
		/// same value inside one block, will not compile, which keeps each key and each language
		/// tied to a single entry. Matching is ordinal and case-sensitive, so a key that differs
		/// only in letter case is returned untranslated.
		/// </summary>
		public string Translate(string sInput)
		{
			// Length is read before anything else, so callers must pass a non-null string; null
			// throws NullReferenceException here. An empty string returns an empty string at once,
			// without reaching either switch.
			if (sInput.Length == 0) return "";

			// The outer switch picks a block by key. Each block is itself a switch on the culture
			// field, and every branch of it returns, so no block can run on into the next and no
			// break statements are needed. A new block must keep that shape, including its own
			// default, or C# rejects it as fall-through from one case label to another.
			switch (sInput) {
				// Italian and French return kAmateur, and because this case matched, sInput
				// already equals kAmateur, so those users see exactly what an unlisted language
				// gets. Polish, Turkish and Romanian return the same spelling but are separate
				// labels, each with its own literal. With fUserCultureName equal to
				// languageGerman, this block returns "Sportfahrer".
				case kAmateur:
					// Most languages are matched through the language constants, while Arabic and
					// Hindi are matched against the literals "ar" and "hi", so the field must hold
					// exactly those strings for them; a value such as "ar-SA" does not equal "ar".
					// A null field, or one equal to none of the labels, matches nothing and
					// reaches default.
					switch (fUserCultureName) {
						case languageItalian:
							return kAmateur;
						case languageSpanish:
							return "Amatore";
						case languageFrench:
							return kAmateur;
						case languageGerman:
							return "Sportfahrer";
						// Matched by the literal "ar" rather than a constant. The same literal
						// recurs in the blocks below, so renaming this culture value means
						// changing every one of them together, or Arabic users fall back to sInput
						// in the blocks that were missed.
						case "ar":
							// Arabic
							return "الهاوي";
						case languagePortuguese:
							return "Amador";
						case languageGreek:
							return "Έμπειρος";
						case languagePolish:
							return "Amator";
						case languageTurkish:
							return "Amator";
						case languageRomanian:
							return "Amator";
						case languageRussian:
							return "любительский";
						case languageIndonesian:
							return "Amatir";
						// Hindi is matched by the literal "hi" in the same way, and the same
						// literal appears in each later block where Hindi text is given.
						case "hi":	// Hindi
							return "शौकिया";
						case languageJapanese:
							return "初心者";
						// An unlisted culture falls back here, and so does a null one, since a
						// switch on a null string matches no constant label; sInput is returned as
						// it came in.
						default:
							return sInput;
					}
				case kApplyAll:
					switch (fUserCultureName) {
						case languageItalian:
							return "Applica Tutto";
						case languageSpanish:
							return "Aplicar Todo";
						case languageFrench:
							return "Appliquer L'ensemble";
						case languageGerman:
							return "Übernehmen";
						case "ar":
							// Arabic
							return "تطبيق الكل";
						case languagePortuguese:
							return "Aplicar Tudo";
						case languageGreek:
							return "Εφαρμογή όλων";
						case languagePolish:
							return "Zastosuj Wszystko";
						case languageTurkish:
							return "Tümünü Uygula";
						case languageRomanian:
							return "Aplica";
						case languageRussian:
							return "Применить все";
						case languageIndonesian:
							return "Menerapkan semua";
						case "hi":	// Hindi
							return "सभी लागू करें";
						case languageJapanese:
							return "すべてに適用";
						default:
							return sInput;
					}
				// Spanish and Portuguese both return "Aplicar" as separate labels. The Turkish
				// text "Tümünü" is the first word of the Turkish kApplyAll text "Tümünü Uygula",
				// so the two Turkish labels share a leading word. With languageGreek, this block
				// returns "Εφαρμογή".
				case kApply:
					switch (fUserCultureName) {
						case languageItalian:
							return "Applica";
						case languageSpanish:
							return "Aplicar";
						case languageFrench:
							return "Appliquer";
						case languageGerman:
							return "Übernehmen";
						case "ar":
							// Arabic
							return "تطبيق";
						case languagePortuguese:
							return "Aplicar";
						case languageGreek:
							return "Εφαρμογή";
						case languagePolish:
							return "Zastosuj";
						case languageTurkish:
							return "Tümünü";
						case languageRomanian:
							return "Aplica";
						case languageRussian:
							return "Применить";
						case languageIndonesian:
							return "Menerapkan";
						case "hi":	// Hindi
							return "लागू करना";
						case languageJapanese:
							return "適用する";
						default:
							return sInput;
					}
				// Spanish and Portuguese return the identical "Por Cilindro". The Polish entry is
				// the longest in this block at 41 characters, and it begins with the same words as
				// the Polish kFuelTrimByGear text. With languageJapanese, this block returns
				// "各シリンダー".
				case kByCylinder:
					switch (fUserCultureName) {
						case languageItalian:
							return "Per Cilindro";
						case languageSpanish:
							return "Por Cilindro";
						case languageFrench:
							return "Par Cylindre";
						case languageGerman:
							return "für Zylinder";
						case "ar":
							// Arabic
							return "عن طريق الاسطوانه";
						case languagePortuguese:
							return "Por Cilindro";
						case languageGreek:
							return "Ανά Κύλινδρο";
						case languagePolish:
							return "Korekta parametrow mieszanki dla cylindra";
						case languageTurkish:
							return "Silindire Göre";
						case languageRomanian:
							return "Pe Cilindru";
						case languageRussian:
							return "По цилиндров";
						case languageIndonesian:
							return "Oleh silinder";
						case "hi":	// Hindi
							return "सिलेंडर";
						case languageJapanese:
							return "各シリンダー";
						default:
							return sInput;
					}
				// The Japanese text contains full-width parentheses, "（" and "）", which are part
				// of the returned string. With languageTurkish, this block returns "Kalibrasyon";
				// with languageIndonesian, it returns "Kalibrasi".
				case kCalibration:
					switch (fUserCultureName) {
						case languageItalian:
							return "Calibrazione";
						case languageSpanish:
							return "Calibración";
						case languageFrench:
							return "Calibrage";
						case languageGerman:
							return "Kalibrierung";
						case "ar":
							// Arabic
							return "معايره";
						case languagePortuguese:
							return "Calibração";
						case languageGreek:
							return "Καλιμπράρισμα";
						case languagePolish:
							return "Kalibracja";
						case languageTurkish:
							return "Kalibrasyon";
						case languageRomanian:
							return "Calibratie";
						case languageRussian:
							return "калибровка";
						case languageIndonesian:
							return "Kalibrasi";
						case "hi":	// Hindi
							return "अंशांकन";
						case languageJapanese:
							return "キャリブレーション（校正）";
						default:
							return sInput;
					}
				// Every listed language returns its own literal; no branch here returns the key.
				// With languageTurkish, the result is the three-letter "Sil", while Arabic returns
				// a two-word phrase, so label widths vary widely across languages for this key.
				case kClear:
					switch (fUserCultureName) {
						case languageItalian:
							return "Cancella";
						case languageSpanish:
							return "Borrar";
						case languageFrench:
							return "Effacer";
						case languageGerman:
							return "Löschen";
						case "ar":
							// Arabic
							return "مسح الخانات";
						case languagePortuguese:
							return "Limpar";
						case languageGreek:
							return "Εκκαθάριση";
						case languagePolish:
							return "Wyczysc";
						case languageTurkish:
							return "Sil";
						case languageRomanian:
							return "Goliți";
						case languageRussian:
							return "Очистить";
						case languageIndonesian:
							return "Jelas";
						case "hi":	// Hindi
							return "साफ़";
						case languageJapanese:
							return "クリア";
						default:
							return sInput;
					}
				// Most entries end with a colon, but Indonesian, Hindi and Japanese have none, and
				// the Arabic text places its colon first in logical order. Text placed after this
				// label therefore looks different by language. With languageFrench, this block
				// returns "Commentaire:".
				case kComment:
					switch (fUserCultureName) {
						case languageItalian:
							return "Commenti:";
						case languageSpanish:
							return "Comentario:";
						case languageFrench:
							return "Commentaire:";
						case languageGerman:
							return "Kommentar:";
						case "ar":
							// Arabic
							return ":ملاحظات/تعليق";
						case languagePortuguese:
							return "Comentário:";
						case languageGreek:
							return "Σχόλιο:";
						case languagePolish:
							return "Komentarz:";
						case languageTurkish:
							return "Açıklama:";
						case languageRomanian:
							return "Coment:";
						case languageRussian:
							return "комментировать:";
						case languageIndonesian:
							return "Komentar";
						case "hi":	// Hindi
							return "टिप्पणी";
						case languageJapanese:
							return "コメント";
						default:
							return sInput;
					}
				// Every listed language returns a full phrase rather than the key. With
				// languageRussian, this block returns "Общение с устройства"; with
				// languageItalian, it returns "Comunicazione con la centralina".
				case kComm:
					switch (fUserCultureName) {
						case languageItalian:
							return "Comunicazione con la centralina";
						case languageSpanish:
							return "Comunicación con dispositivos";
						case languageFrench:
							return "Communication avec le boitier";
						case languageGerman:
							return "Verbindung mit Gerät";
						case "ar":
							// Arabic
							return "الاتصال بالجهاز";
						case languagePortuguese:
							return "Em comunicação com dispositivo";
						case languageGreek:
							return "Επικοινωνία με τη συσκευή";
						case languagePolish:
							return "Komunikacja z urzadzeniem";
						case languageTurkish:
							return "Cihazla Balantı Kuruluyor";
						case languageRomanian:
							return "Comunicarea cu dispozitiv";
						case languageRussian:
							return "Общение с устройства";
						case languageIndonesian:
							return "Berkomunikasi dengan perangkat";
						case "hi":	// Hindi
							return "डिवाइस के साथ संचार";
						case languageJapanese:
							return "デバイスとの通信";
						default:
							return sInput;
					}
				// The Arabic text ends with a space, and that space is part of the returned
				// string, so it counts in its length and in any equality check against it. With
				// languagePortuguese, this block returns "Nivel de Corte".
				case kCutLevel:
					switch (fUserCultureName) {
						case languageItalian:
							return "Livello di taglio corrente";
						case languageSpanish:
							return "Nivel de corte";
						case languageFrench:
							return "Niveau de coupure";
						case languageGerman:
							return "Regelstärke";
						case "ar":
							// Arabic
							return "مستوي القطع ";
						case languagePortuguese:
							return "Nivel de Corte";
						case languageGreek:
							return "Επίπεδο Αποκοπής";
						case languagePolish:
							return "Poziom odciecia";
						case languageTurkish:
							return "Kesme Seviyesi";
						case languageRomanian:
							return "Nivel de tăiat";
						case languageRussian:
							return "Сокращение уровня";
						case languageIndonesian:
							return "Memotong tingkat";
						case "hi":	// Hindi
							return "स्तर में कटौती";
						case languageJapanese:
							return "カットレベル";
						default:
							return sInput;
					}
				// German returns the single word "Unterbrechungszeit", while Greek returns the
				// longest entry in the block, with a parenthetical inside it. With languageFrench,
				// this block returns "Temps de coupure par vitesse".
				case kCutTimeByGear:
					switch (fUserCultureName) {
						case languageItalian:
							return "Taglio corrente marcia per marcia";
						case languageSpanish:
							return "Tiempo de corte por marcha";
						case languageFrench:
							return "Temps de coupure par vitesse";
						case languageGerman:
							return "Unterbrechungszeit";
						case "ar":
							// Arabic
							return "قطع الوقت بين الغيارات";
						case languagePortuguese:
							return "Tempo de Corte por Mudança";
						case languageGreek:
							return "Χρόνος Διαλλείματος (αποκοπής) Ανά Ταχύτητα";
						case languagePolish:
							return "Czas odciecia przy biegu";
						case languageTurkish:
							return "Vitese Göre Kesme Zamanı";
						case languageRomanian:
							return "Reduce timpul pe angrenaj";
						case languageRussian:
							return "Сократить время по снаряжению";
						case languageIndonesian:
							return "Memotong waktu oleh gigi";
						case "hi":	// Hindi
							return "गियर के समय में कटौती";
						case languageJapanese:
							return "各ギアのカット時間";
						default:
							return sInput;
					}
				// French returns kDiagnostics, which equals sInput in this branch, so French users
				// see the key unchanged. With languageJapanese, this block returns "ユニット診断".
				case kDiagnostics:
					switch (fUserCultureName) {
						case languageItalian:
							return "Diagnositica";
						case languageSpanish:
							return "Diagnostico";
						case languageFrench:
							return kDiagnostics;
						case languageGerman:
							return "Diagnose";
						case "ar":
							// Arabic
							return "تشخيص";
						case languagePortuguese:
							return "Diagnosticos";
						case languageGreek:
							return "Διαγνωστικοί 'Ελεγχοι";
						case languagePolish:
							return "Diagnostyka";
						case languageTurkish:
							return "Sistem Kontrolü";
						case languageRomanian:
							return "Diagnostic";
						case languageRussian:
							return "диагностика";
						case languageIndonesian:
							return "Diagnostik";
						case "hi":	// Hindi
							return "निदान";
						case languageJapanese:
							return "ユニット診断";
						default:
							return sInput;
					}
				// The Romanian text starts with a lowercase letter, "închide program", and is
				// returned with that casing. With languageGerman, this block returns "Beenden".
				case kExit:
					switch (fUserCultureName) {
						case languageItalian:
							return "Esci";
						case languageSpanish:
							return "Salida";
						case languageFrench:
							return "Sortir";
						case languageGerman:
							return "Beenden";
						case "ar":
							// Arabic
							return "خروج";
						case languagePortuguese:
							return "Saida";
						case languageGreek:
							return "Έξοδος";
						case languagePolish:
							return "Wyjscie";
						case languageTurkish:
							return "Çık";
						case languageRomanian:
							return "închide program";
						case languageRussian:
							return "Выход";
						case languageIndonesian:
							return "Keluar";
						case "hi":	// Hindi
							return "निकास";
						case languageJapanese:
							return "終了";
						default:
							return sInput;
					}
				// French and Romanian return kExpert, which equals sInput here. The German entries
				// for kNovice, kAmateur and this key are "Hobbyfahrer", "Sportfahrer" and
				// "Rennfahrer", and all three share the same ending. With languageSpanish, this
				// block returns "Experto".
				case kExpert:
					switch (fUserCultureName) {
						case languageItalian:
							return "Esperto";
						case languageSpanish:
							return "Experto";
						case languageFrench:
							return kExpert;
						case languageGerman:
							return "Rennfahrer";
						case "ar":
							// Arabic
							return "خبير";
						case languagePortuguese:
							return "Especialista";
						case languageGreek:
							return "Ειδικός";
						case languagePolish:
							return "Ekspert";
						case languageTurkish:
							return "Uzman";
						case languageRomanian:
							return kExpert;
						case languageRussian:
							return "эксперт";
						case languageIndonesian:
							return "Ahli";
						case "hi":	// Hindi
							return "विशेषज्ञ";
						case languageJapanese:
							return "熟練者";
						default:
							return sInput;
					}
				// Six languages return kFirmware itself, which equals sInput here: Italian,
				// Spanish, German, Greek, Romanian and Russian. Indonesian returns the literal
				// "Firmware" instead. French, Portuguese, Polish and Turkish end with a colon, and
				// Arabic puts its colon first in logical order.
				case kFirmware:
					switch (fUserCultureName) {
						case languageItalian:
							return kFirmware;
						case languageSpanish:
							return kFirmware;
						case languageFrench:
							return "Programmation:";
						case languageGerman:
							return kFirmware;
						case "ar":
							// Arabic
							return ":اسس ثابته فيرم وير";
						case languagePortuguese:
							// The Portuguese literal has two spaces between its words; they are
							// returned as written.
							return "Programa  Residente:";
						case languageGreek:
							return kFirmware;
						case languagePolish:
							return "Wbudowane oprogramowanie:";
						case languageTurkish:
							return "Ana Yazılım:";
						case languageRomanian:
							return kFirmware;
						case languageRussian:
							return kFirmware;
						case languageIndonesian:
							return "Firmware";
						case "hi":	// Hindi
							return "फर्मवेयर";
						case languageJapanese:
							return "ファームウェア";
						default:
							return sInput;
					}
				// Paired in use with the kRear block further down; both list the same languages.
				// With languagePolish, this block returns "Przod"; with languageTurkish, it
				// returns "Ön".
				case kFront:
					switch (fUserCultureName) {
						case languageItalian:
							return "Anteriore";
						case languageSpanish:
							return "Delantero";
						case languageFrench:
							return "Avant";
						case languageGerman:
							return "Vorn";
						case "ar":
							// Arabic
							return "امامي";
						case languagePortuguese:
							return "Frente";
						case languageGreek:
							return "Εμπρός";
						case languagePolish:
							return "Przod";
						case languageTurkish:
							return "Ön";
						case languageRomanian:
							return "față";
						case languageRussian:
							return "фронт";
						case languageIndonesian:
							return "Depan";
						case "hi":	// Hindi
							return "सामने";
						case languageJapanese:
							return "フロント";
						default:
							return sInput;
					}
				// The Arabic text ends with a space. Hindi places the percent sign at the start.
				// Japanese uses the full-width "％" rather than "%", so a search for "%" in the
				// returned text fails for Japanese. With languageGerman, this block returns
				// "Korrekturwerte", which has no percent sign at all.
				case kFuelAddPct:
					switch (fUserCultureName) {
						case languageItalian:
							return "Incrementi benzina in %";
						case languageSpanish:
							return "Gasolina en %";
						case languageFrench:
							return "Ajout essence %";
						case languageGerman:
							return "Korrekturwerte";
						case "ar":
							// Arabic
							return "نسبة اضافة الوقود ";
						case languagePortuguese:
							return "Adicionar Gasolina %";
						case languageGreek:
							return "Πρόσθεση Καυσίμου %";
						case languagePolish:
							return "Dodaj paliwa %";
						case languageTurkish:
							return "Yakıt Artış %";
						case languageRomanian:
							return "Carburantul Adauga %";
						case languageRussian:
							return "Топливо Добавить %";
						case languageIndonesian:
							return "Bahan bakar menambahkan %";
						case "hi":	// Hindi
							return "% ईंधन जोड़ें";
						case languageJapanese:
							return "追加燃料％";
						default:
							return sInput;
					}
				// Every listed language returns its own phrase. With languageRomanian, this block
				// returns "Reglați Carburantul"; with languageJapanese, it returns "燃料調整".
				case kFuelAdjust:
					switch (fUserCultureName) {
						case languageItalian:
							return "Adeguamento benzina";
						case languageSpanish:
							return "Ajuste de gasolina";
						case languageFrench:
							return "Le carburant s'ajustent";
						case languageGerman:
							return "Kraftstoffeinstellung";
						case "ar":
							// Arabic
							return "تعديل و ضبط الوقود";
						case languagePortuguese:
							return "Ajuste de Gasolina";
						case languageGreek:
							return "Ρύθμιση Καυσίμου";
						case languagePolish:
							return "Ustawienie paliwa";
						case languageTurkish:
							return "Yakıt Ayarı";
						case languageRomanian:
							return "Reglați Carburantul";
						case languageRussian:
							return "Топливо Отрегулируйте";
						case languageIndonesian:
							return "Menyesuaikan bahan bakar";
						case "hi":	// Hindi
							return "समायोजित ईंधन";
						case languageJapanese:
							return "燃料調整";
						default:
							return sInput;
					}
				// With languageGreek, this block returns "Χάρτης Καυσίμου". Italian and Portuguese
				// differ only in the second word: "Mappa Benzina" and "Mapa de Gasolina".
				case kFuelMap:
					switch (fUserCultureName) {
						case languageItalian:
							return "Mappa Benzina";
						case languageSpanish:
							return "Mapa de gasolina";
						case languageFrench:
							return "Mapping d'injection";
						case languageGerman:
							return "Einspritz Map";
						case "ar":
							// Arabic
							return "خارطه الوقود";
						case languagePortuguese:
							return "Mapa de Gasolina";
						case languageGreek:
							return "Χάρτης Καυσίμου";
						case languagePolish:
							return "Mapa paliwa";
						case languageTurkish:
							return "Yakıt Haritası";
						case languageRomanian:
							return "Harta de Carburant";
						case languageRussian:
							return "Топливные карты";
						case languageIndonesian:
							return "Peta bahan bakar";
						case "hi":	// Hindi
							return "ईंधन का नक्शा";
						case languageJapanese:
							return "燃料マップ";
						default:
							return sInput;
					}
				// The Polish text shares the leading words "Korekta parametrow mieszanki dla" with
				// the Polish kByCylinder entry. With languageFrench, this block returns
				// "Correction mapping par vitesse".
				case kFuelTrimByGear:
					switch (fUserCultureName) {
						case languageItalian:
							return "Adeguamento benzina marcia per marcia";
						case languageSpanish:
							return "Ajuste de gasolina por marcha";
						case languageFrench:
							return "Correction mapping par vitesse";
						case languageGerman:
							return "Einspritzveränderung für Gang";
						case "ar":
							// Arabic
							return "موازنه الوقود بالنسبه لغيار التروس";
						case languagePortuguese:
							return "Ajuste de combustivel por mudança";
						case languageGreek:
							return "Ρύθμιση Καυσίμου Ανά Ταχύτητα";
						case languagePolish:
							return "Korekta parametrow mieszanki dla biegu";
						case languageTurkish:
							return "Vitese Göre Yakıt Kesmek";
						case languageRomanian:
							return "Tunde combustibil pe viteze";
						case languageRussian:
							return "Уравновешивание топлива по снаряжению";
						case languageIndonesian:
							return "Bahan bakar Trim oleh gigi";
						case "hi":	// Hindi
							return "गियर द्वारा ईंधन छाँटो";
						case languageJapanese:
							return "ギア別の燃料調整";
						default:
							return sInput;
					}
				// German returns "Gang" and Greek returns "Ταχύτητα κιβωτίου", which are the same
				// strings the kGear block returns for those languages, so the two keys show
				// identical text there. With languageSpanish, this block returns "Marcha
				// engranada".
				case kGearPosition:
					switch (fUserCultureName) {
						case languageItalian:
							return "Marica inserita";
						case languageSpanish:
							return "Marcha engranada";
						case languageFrench:
							return "Rapport engage";
						case languageGerman:
							return "Gang";
						case "ar":
							// Arabic
							return "وضعية الغيار";
						case languagePortuguese:
							return "Indicador de Mudança";
						case languageGreek:
							return "Ταχύτητα κιβωτίου";
						case languagePolish:
							return "Pozycja biegu";
						case languageTurkish:
							return "Vites Konumu";
						case languageRomanian:
							return "Poziție de Angrenaj";
						case languageRussian:
							return "Положение передачи";
						case languageIndonesian:
							return "Gear posisi";
						case "hi":	// Hindi
							return "गियर स्थिति";
						case languageJapanese:
							return "ギアポジション";
						default:
							return sInput;
					}
				// The Greek entry is the longest in this block. With languageTurkish, this block
				// returns "Vites Konum Kalibrasyonu"; with languageIndonesian, it returns "Gear
				// posisi kalibrasi".
				case kGearPositionCalib:
					switch (fUserCultureName) {
						case languageItalian:
							return "Calibrazione indicatore marcia inserita";
						case languageSpanish:
							return "Calibración marcha engranada";
						case languageFrench:
							return "Calibrage rapport engage";
						case languageGerman:
							return "Gang Kallibrierung";
						case "ar":
							// Arabic
							return "معايرة وضعية الغيار";
						case languagePortuguese:
							return "Calibração de mudanças";
						case languageGreek:
							return "Καλιμπράρισμα Θέσης Επιλογέα Ταχυτήτας κιβωτίου";
						case languagePolish:
							return "Kalibracja polozenia biegu";
						case languageTurkish:
							return "Vites Konum Kalibrasyonu";
						case languageRomanian:
							return "Calibrati poziția de angrenaj";
						case languageRussian:
							return "Калибровка положение передачи";
						case languageIndonesian:
							return "Gear posisi kalibrasi";
						case "hi":	// Hindi
							return "गियर स्थिति अंशांकन";
						case languageJapanese:
							return "ギアポジションのキャリブレーション";
						default:
							return sInput;
					}
				// Every listed language returns a one-word or two-word literal. With
				// languageItalian, this block returns "Acquisisci"; with languageFrench, it
				// returns "Apprentissage".
				case kLearn:
					switch (fUserCultureName) {
						case languageItalian:
							return "Acquisisci";
						case languageSpanish:
							return "Leyendo";
						case languageFrench:
							return "Apprentissage";
						case languageGerman:
							return "Lerne";
						case "ar":
							// Arabic
							return "تعلم";
						case languagePortuguese:
							return "Aprender";
						case languageGreek:
							return "Εκμάθηση";
						case languagePolish:
							return "Uczenie";
						case languageTurkish:
							return "Öğren";
						case languageRomanian:
							return "învață";
						case languageRussian:
							return "Yчиться";
						case languageIndonesian:
							return "Belajar";
						case "hi":	// Hindi
							return "जानें";
						case languageJapanese:
							return "学ぶ";
						default:
							return sInput;
					}
				// With languagePolish, this block returns "Zaladuj mape paliwa". Italian, Spanish,
				// French and German each build the text from the same words their own kFuelMap
				// entry uses.
				case kLoadFuelMap:
					switch (fUserCultureName) {
						case languageItalian:
							return "Carica mappa benzina";
						case languageSpanish:
							return "Cargar mapa de gasolina";
						case languageFrench:
							return "Charger le mapping d'injection";
						case languageGerman:
							return "Einspritzmap laden";
						case "ar":
							// Arabic
							return "تحميل خارطه الوقود";
						case languagePortuguese:
							return "Carregar Mapa de Gasolina";
						case languageGreek:
							return "Φόρτωση Χάρτη Καυσίμου";
						case languagePolish:
							return "Zaladuj mape paliwa";
						case languageTurkish:
							return "Yakıt Haritası Yükle";
						case languageRomanian:
							return "Încărcați Harta Combustibil";
						case languageRussian:
							return "Загрузка топлива карте";
						case languageIndonesian:
							return "Peta bahan bakar beban";
						case "hi":	// Hindi
							return "लोड ईंधन का नक्शा";
						case languageJapanese:
							return "燃料マップを読み込む";
						default:
							return sInput;
					}
				// This block has no Japanese label, so Japanese users reach default and get sInput
				// unchanged, unlike neighbouring blocks. The Arabic text places the Latin
				// abbreviation first in logical order. With languageGerman, this block returns "QS
				// Map laden".
				case kLoadQsMap:
					switch (fUserCultureName) {
						case languageItalian:
							return "Carica mappa cambio elettronico";
						case languageSpanish:
							return "Cargar mapa de QS";
						case languageFrench:
							return "Charger le programme du shifter";
						case languageGerman:
							return "QS Map laden";
						case "ar":
							// Arabic
							return "QS تحميل خارطة";
						case languagePortuguese:
							return "Carregar mapa de Mudanças Rapidas";
						case languageGreek:
							return "Φόρτωση Χάρτη Αδιάλλειπτης Αλλαγής Ταχύτητας  (Quick shift)";
						case languagePolish:
							return "Zaladuj mape QS";
						case languageTurkish:
							return "HD Haritasını Kaydet";
						case languageRomanian:
							return "Încărcați Harta QS";
						case languageRussian:
							return "Загрузите QS карте";
						case languageIndonesian:
							return "Beban QS peta";
						case "hi":	// Hindi
							return "QS मानचित्र लोड";
						default:
							return sInput;
					}
				// As in the block above, Japanese has no label here and falls back to sInput. The
				// French literal contains two spaces after "Charger", which are returned as
				// written. With languageSpanish, this block returns "Cargar mapa TC".
				case kLoadTcMap:
					switch (fUserCultureName) {
						case languageItalian:
							return "Carica mappa traction control";
						case languageSpanish:
							return "Cargar mapa TC";
						case languageFrench:
							return "Charger  le programme d'anti-patinage";
						case languageGerman:
							return "Tc Map laden";
						case "ar":
							// Arabic
							return "TC تحميل خارطة";
						case languagePortuguese:
							return "Carregar Mapa de Controle de Tracção";
						case languageGreek:
							return "Φόρτωση Χάρτη Ελέγχου Πρόσφυσης";
						case languagePolish:
							return "Zaladuj mape TC";
						case languageTurkish:
							return "YT Haritası Yükle";
						case languageRomanian:
							return "Încărcați Harta TC";
						case languageRussian:
							return "Загрузите TC карте";
						case languageIndonesian:
							return "Beban TC peta";
						case "hi":	// Hindi
							return "TC मानचित्र लोड";
						default:
							return sInput;
					}
				// Japanese has no label here and gets sInput. French returns kNovice, which equals
				// sInput in this branch. Italian and Spanish return the same "Principiante"
				// through separate labels.
				case kNovice:
					switch (fUserCultureName) {
						case languageItalian:
							return "Principiante";
						case languageSpanish:
							return "Principiante";
						case languageFrench:
							return kNovice;
						case languageGerman:
							return "Hobbyfahrer";
						case "ar":
							// Arabic
							return "مبتدئ";
						case languagePortuguese:
							return "Iniciado";
						case languageGreek:
							return "Αρχάριος";
						case languagePolish:
							return "Nowicjusz";
						case languageTurkish:
							return "Acemi";
						case languageRomanian:
							return "începător";
						case languageRussian:
							return "начинающий";
						case languageIndonesian:
							return "Pemula";
						case "hi":	// Hindi
							return "नया";
						default:
							return sInput;
					}
				// Japanese has no label in this block, so it falls back to sInput. With
				// languageGerman, this block returns "Meßpunkt"; with languageRomanian, it returns
				// "Punct de operatie".
				case kOperatingPoint:
					switch (fUserCultureName) {
						case languageItalian:
							return "Punti di lavoro";
						case languageSpanish:
							return "Punto de operación";
						case languageFrench:
							return "Point d'intervention";
						case languageGerman:
							return "Meßpunkt";
						case "ar":
							// Arabic
							return "نقطه البدايه";
						case languagePortuguese:
							return "Ponto de Funcionamento";
						case languageGreek:
							return "Σημείο Λειτουργίας";
						case languagePolish:
							return "Punkt operacyjny";
						case languageTurkish:
							return "Çalışma Noktası";
						case languageRomanian:
							return "Punct de operatie";
						case languageRussian:
							return "Рабочая точка";
						case languageIndonesian:
							return "Titik operasi";
						case "hi":	// Hindi
							return "ऑपरेटिंग बिंदु";
						default:
							return sInput;
					}
				// Russian returns kQuickShift, so Russian users see the key unchanged. French
				// returns the single word "Shifter". With languagePortuguese, this block returns
				// "Mudanças Rápidas".
				case kQuickShift:
					switch (fUserCultureName) {
						case languageItalian:
							return "Cambio elettronico";
						case languageSpanish:
							return "Cambio semi-automatico";
						case languageFrench:
							return "Shifter";
						case languageGerman:
							return "Schaltautomat";
						case "ar":
							// Arabic
							return "تحويل غيار سريع";
						case languagePortuguese:
							return "Mudanças Rápidas";
						case languageGreek:
							return "Αδιάλλειπτη Αλλαγή Ταχύτητας";
						case languagePolish:
							return "Szybka zmiana";
						case languageTurkish:
							return "Hızlı Değiştirici";
						case languageRomanian:
							return "Schimbare rapidă";
						case languageRussian:
							return kQuickShift;
						case languageIndonesian:
							return "Pergeseran yang cepat";
						case "hi":	// Hindi
							return "त्वरित शिफ्ट";
						case languageJapanese:
							return "クイックシフト";
						default:
							return sInput;
					}
				// Pairs with the kReadOpen block below. French uses "0 %" there versus "100 %" in
				// kReadOpen, with a space before the percent sign. With languageGerman, this block
				// returns "Lerne geschlossen".
				case kReadClosed:
					switch (fUserCultureName) {
						case languageItalian:
							return "Leggi tutto chiuso";
						case languageSpanish:
							return "Lectura cerrada";
						case languageFrench:
							return "Enregistrer TPS 0 %";
						case languageGerman:
							return "Lerne geschlossen";
						case "ar":
							// Arabic
							return "قراءة مقفلة";
						case languagePortuguese:
							return "Leitura fechado";
						case languageGreek:
							return "Διάβασε Κλειστό";
						case languagePolish:
							return "Czytanie zamkniete";
						case languageTurkish:
							return "Kapalı Oku";
						case languageRomanian:
							return "Citește închis";
						case languageRussian:
							return "Читайте закрытое";
						case languageIndonesian:
							return "Baca ditutup";
						case "hi":	// Hindi
							return "बंद पढ़ें";
						case languageJapanese:
							return "定休読む";
						default:
							return sInput;
					}
				// The counterpart of kReadClosed. For each language the two texts differ only in
				// their last word, apart from French, which differs only in the number. With
				// languageTurkish, this block returns "Açık Oku".
				case kReadOpen:
					switch (fUserCultureName) {
						case languageItalian:
							return "Leggi tutto aperto";
						case languageSpanish:
							return "Lectura abierta";
						case languageFrench:
							return "Enregistrer TPS 100 %";
						case languageGerman:
							return "Lerne geöffnet";
						case "ar":
							// Arabic
							return "قراءة مفتوحة";
						case languagePortuguese:
							return "Leitura aberto";
						case languageGreek:
							return "Διάβασε Ανοιχτό";
						case languagePolish:
							return "Czytanie otwarte";
						case languageTurkish:
							return "Açık Oku";
						case languageRomanian:
							return "Citește deschis";
						case languageRussian:
							return "Читайте Открыть";
						case languageIndonesian:
							return "Membaca terbuka";
						case "hi":	// Hindi
							return "खोलें पढ़ें";
						case languageJapanese:
							return "オープン読む";
						default:
							return sInput;
					}
				// With languageGerman, this block returns "Hinten"; with languageJapanese, it
				// returns "リア", the counterpart of "フロント" in the kFront block.
				case kRear:
					switch (fUserCultureName) {
						case languageItalian:
							return "Posteriore";
						case languageSpanish:
							return "Trasero";
						case languageFrench:
							return "Arriere";
						case languageGerman:
							return "Hinten";
						case "ar":
							// Arabic
							return "خلفي";
						case languagePortuguese:
							return "Trás";
						case languageGreek:
							return "Πίσω";
						case languagePolish:
							return "Tyl";
						case languageTurkish:
							return "Arka";
						case languageRomanian:
							return "Spate";
						case languageRussian:
							return "задний";
						case languageIndonesian:
							return "Belakang";
						case "hi":	// Hindi
							return "रियर";
						case languageJapanese:
							return "リア";
						default:
							return sInput;
					}
				// Spanish and Portuguese both return "Recuperar". With languageTurkish, this block
				// returns the two-word "Sonuç Al".
				case kRetrieve:
					switch (fUserCultureName) {
						case languageItalian:
							return "Ricevi";
						case languageSpanish:
							return "Recuperar";
						case languageFrench:
							return "Recuperer";
						case languageGerman:
							return "Berechnen";
						case "ar":
							// Arabic
							return "استرجاع";
						case languagePortuguese:
							return "Recuperar";
						case languageGreek:
							return "Ανάκτηση";
						case languagePolish:
							return "Odzyskaj";
						case languageTurkish:
							return "Sonuç Al";
						case languageRomanian:
							return "Recupera";
						case languageRussian:
							return "извлекать";
						case languageIndonesian:
							return "Mengambil";
						case "hi":	// Hindi
							return "पुनर्प्राप्त करें";
						case languageJapanese:
							return "検索する";
						default:
							return sInput;
					}
				// With languageGerman, this block returns "Kallibrierung speichern", whose
				// spelling differs from the "Kalibrierung" returned by the German kCalibration
				// entry, so text searches must use each string as written.
				case kSaveCalibration:
					switch (fUserCultureName) {
						case languageItalian:
							return "Salva la calibrazione";
						case languageSpanish:
							return "Guardar calibración";
						case languageFrench:
							return "Sauve Calibrage";
						case languageGerman:
							return "Kallibrierung speichern";
						case "ar":
							// Arabic
							return "حفظ المعايرة";
						case languagePortuguese:
							return "Salvar Calibração";
						case languageGreek:
							return "Αποθήκευση Καλιμπραρίσματος";
						case languagePolish:
							return "Zapisz kalibracje";
						case languageTurkish:
							return "Kalibrasyonu Kaydet";
						case languageRomanian:
							return "Salvați calibrarea";
						case languageRussian:
							return "Сохранить калибровки";
						case languageIndonesian:
							return "Simpan kalibrasi";
						case "hi":	// Hindi
							return "अंशांकन सहेजें";
						case languageJapanese:
							return "キャリブレーションを保存";
						default:
							return sInput;
					}
				// Japanese has no label here and falls back to sInput. Arabic returns "حفظ", the
				// same string the kSave block returns for Arabic, so both keys look the same in
				// Arabic. With languageFrench, this block returns "Sauvegarder".
				case kSavetoDisk:
					switch (fUserCultureName) {
						case languageItalian:
							return "Salva su disco";
						case languageSpanish:
							return "Guardar en disco";
						case languageFrench:
							return "Sauvegarder";
						case languageGerman:
							return "Map Speichern";
						case "ar":
							// Arabic
							return "حفظ";
						case languagePortuguese:
							return "Guardar no disco";
						case languageGreek:
							return "Αποθήκευση Στον Δίσκο";
						case languagePolish:
							return "Zapisz na Dysku";
						case languageTurkish:
							return "Diske Kaydet";
						case languageRomanian:
							return "Salvați pe disc";
						case languageRussian:
							return "Сохранить на диск";
						case languageIndonesian:
							return "Simpan ke disk";
						case "hi":	// Hindi
							return "डिस्क पर सहेजें";
						default:
							return sInput;
					}
				// Spanish and German both return "Auto Mapping" through separate labels. With
				// languageFrench, this block returns "Mapping Automatique".
				case kSelfMapping:
					switch (fUserCultureName) {
						case languageItalian:
							return "Auto Mappatura";
						case languageSpanish:
							return "Auto Mapping";
						case languageFrench:
							return "Mapping Automatique";
						case languageGerman:
							return "Auto Mapping";
						case "ar":
							// Arabic
							return "عيار الخريطه الذاتي";
						case languagePortuguese:
							return "Auto Mapeamento";
						case languageGreek:
							return "Αυτοχαρτογράφηση";
						case languagePolish:
							return "Automatyczne Mapowanie";
						case languageTurkish:
							return "Kişisel Haritalama";
						case languageRomanian:
							return "Maparea auto";
						case languageRussian:
							return "самостоятельная карт";
						case languageIndonesian:
							return "Pemetaan diri";
						case "hi":	// Hindi
							return "स्व मानचित्रण";
						case languageJapanese:
							return "自動マップ作成";
						default:
							return sInput;
					}
				// The Turkish entry is three words, while every other listed language gives one
				// word, so its width differs most. With languageGerman, this block returns
				// "Sensibilität".
				case kSensitivity:
					switch (fUserCultureName) {
						case languageItalian:
							return "Sensibilità";
						case languageSpanish:
							return "Sensibilidad";
						case languageFrench:
							return "Sensibilite";
						case languageGerman:
							return "Sensibilität";
						case "ar":
							// Arabic
							return "الحساسيه";
						case languagePortuguese:
							return "Sensibilidade";
						case languageGreek:
							return "Ευαισθησία";
						case languagePolish:
							return "Czulosc";
						case languageTurkish:
							return "Yol Tutuş Hassasiyeti";
						case languageRomanian:
							return "Sensitivitate";
						case languageRussian:
							return "чувствительность";
						case languageIndonesian:
							return "Sensitivitas";
						case "hi":	// Hindi
							return "संवेदनशीलता";
						case languageJapanese:
							return "感度";
						default:
							return sInput;
					}
				// With languageItalian, this block returns "Linearizza". The Arabic entry is a
				// longer phrase than the one-word entries of most other languages. The kSmoothData
				// block further down uses separate strings.
				case kSmooth:
					switch (fUserCultureName) {
						case languageItalian:
							return "Linearizza";
						case languageSpanish:
							return "Suavizar";
						case languageFrench:
							return "Lisser";
						case languageGerman:
							return "Angleichen";
						case "ar":
							// Arabic
							return "تنعيم خريطة الوقود";
						case languagePortuguese:
							return "Suavidade";
						case languageGreek:
							return "Εξομάλυνση";
						case languagePolish:
							return "Rownomierny";
						case languageTurkish:
							return "Düzenle";
						case languageRomanian:
							return "Netezi data";
						case languageRussian:
							return "Гладкая";
						case languageIndonesian:
							return "Halus";
						case "hi":	// Hindi
							return "चिकना";
						case languageJapanese:
							return "均す";
						default:
							return sInput;
					}
				// Five languages return kSoftware itself: Italian, Spanish, German, Romanian and
				// Russian. Greek is not among them, unlike kFirmware, where Greek returns the key.
				// French, Portuguese, Greek, Polish and Turkish end with a colon.
				case kSoftware:
					switch (fUserCultureName) {
						case languageItalian:
							return kSoftware;
						case languageSpanish:
							return kSoftware;
						case languageFrench:
							return "Logiciel:";
						case languageGerman:
							return kSoftware;
						case "ar":
							// Arabic
							return ":)برامج)وفت وير";
						case languagePortuguese:
							return "Programa:";
						case languageGreek:
							return "Λογισμικό σύστημα:";
						case languagePolish:
							return "Oprogramowanie:";
						case languageTurkish:
							return "Yazılım:";
						case languageRomanian:
							return kSoftware;
						case languageRussian:
							return kSoftware;
						case languageIndonesian:
							return "Perangkat lunak";
						case "hi":	// Hindi
							return "सॉफ्टवेयर";
						case languageJapanese:
							return "ソフトウェア";
						default:
							return sInput;
					}
				// German and Polish return kStart, which equals sInput here. The Romanian text
				// starts lowercase, "începe". With languageFrench, this block returns "Demarrer".
				case kStart:
					switch (fUserCultureName) {
						case languageItalian:
							return "Inizia";
						case languageSpanish:
							return "Comenzar";
						case languageFrench:
							return "Demarrer";
						case languageGerman:
							return kStart;
						case "ar":
							// Arabic
							return "ابدا";
						case languagePortuguese:
							return "Inicio";
						case languageGreek:
							return "Εκκίνηση";
						case languagePolish:
							return kStart;
						case languageTurkish:
							return "Başla";
						case languageRomanian:
							return "începe";
						case languageRussian:
							return "начало";
						case languageIndonesian:
							return "Mulai";
						case "hi":	// Hindi
							return "प्रारंभ";
						case languageJapanese:
							return "スタート";
						default:
							return sInput;
					}
				// German, Polish and Indonesian return kStop, which equals sInput in this branch.
				// With languageGreek, this block returns "Τερματισμός".
				case kStop:
					switch (fUserCultureName) {
						case languageItalian:
							return "Ferma";
						case languageSpanish:
							return "Parar";
						case languageFrench:
							return "Arreter";
						case languageGerman:
							return kStop;
						case "ar":
							// Arabic
							return "توقف";
						case languagePortuguese:
							return "Parar";
						case languageGreek:
							return "Τερματισμός";
						case languagePolish:
							return kStop;
						case languageTurkish:
							return "Dur";
						case languageRomanian:
							return "Opreste";
						case languageRussian:
							return "Стоп";
						case languageIndonesian:
							return kStop;
						case "hi":	// Hindi
							return "रोक";
						case languageJapanese:
							return "停止";
						default:
							return sInput;
					}
				// Italian and Indonesian return kTargetAFR unchanged. Several other entries keep
				// the same three-letter abbreviation inside their own text. With languageTurkish,
				// this block returns "Hedef HYK".
				case kTargetAFR:
					switch (fUserCultureName) {
						case languageItalian:
							return kTargetAFR;
						case languageSpanish:
							return "AFR para objetivo";
						case languageFrench:
							return "Ratio Air/Essence souhaite";
						case languageGerman:
							return "Ziel Air/Fuelrate";
						case "ar":
							// Arabic
							return "AFR هدف";
						case languagePortuguese:
							return "Objectivo Air/Fuel Racio";
						case languageGreek:
							return "Επιθυμητό AFR (λόγος αέρα - καυσίμου)";
						case languagePolish:
							return "Docelowy AFR";
						case languageTurkish:
							return "Hedef HYK";
						case languageRomanian:
							return "AFR țintă";
						case languageRussian:
							return "Целевая AFR";
						case languageIndonesian:
							return kTargetAFR;
						case "hi":	// Hindi
							return "लक्ष्य AFR";
						case languageJapanese:
							return "目標A/F値";
						default:
							return sInput;
					}
				// With languagePolish, this block returns "Ustawienie TC dla biegu". The Italian
				// entry is the longest of the block.
				case kTCTrimByGear:
					switch (fUserCultureName) {
						case languageItalian:
							return "Controllo trazione regolabile marcia per marcia";
						case languageSpanish:
							return "Ajuste de TC por marcha";
						case languageFrench:
							return "Correction anti-patinage par vitesse";
						case languageGerman:
							return "Tc Veränderung für Gang";
						case "ar":
							// Arabic
							return "بواسطة الغيار TC موازنة";
						case languagePortuguese:
							return "Ajuste de Controle de Tracção por Mudança";
						case languageGreek:
							return "Ρύθμιση Ελέγχου Πρόσφυσης Ανά Ταχύτητα";
						case languagePolish:
							return "Ustawienie TC dla biegu";
						case languageTurkish:
							return "Vitese Göre Yol Tutuş Kesme";
						case languageRomanian:
							return "Tunde TC pe viteze";
						case languageRussian:
							return "TC обивку передач";
						case languageIndonesian:
							return "TC Trim oleh gigi";
						case "hi":	// Hindi
							return "TC गियर द्वारा छाँटो";
						case languageJapanese:
							return "ギア別TC調整";
						default:
							return sInput;
					}
				// Russian returns kTractionControl itself. With languageFrench, this block returns
				// "Anti-Patinage", with a hyphen that is part of the string.
				case kTractionControl:
					switch (fUserCultureName) {
						case languageItalian:
							return "Controllo Trazione";
						case languageSpanish:
							return "Control de Tracción";
						case languageFrench:
							return "Anti-Patinage";
						case languageGerman:
							return "Traktionskontrolle";
						case "ar":
							// Arabic
							return "التحكم في الانزلاق";
						case languagePortuguese:
							return "Controle de Tracção";
						case languageGreek:
							return "Έλεγχος Πρόσφυσης";
						case languagePolish:
							return "Kontrola Trakcji";
						case languageTurkish:
							return "Yol Tutuş Kontrol";
						case languageRomanian:
							return "Control de Tractiune";
						case languageRussian:
							return kTractionControl;
						case languageIndonesian:
							return "Kontrol traksi";
						case "hi":	// Hindi
							return "ट्रैक्शन कंट्रोल";
						case languageJapanese:
							return "トラクションコントロール";
						default:
							return sInput;
					}
				// Every listed language keeps the letters "TC" in its text. With languageGreek,
				// this block returns "Ποτενσιόμετρο TC", which puts the abbreviation last.
				case kTrimSwitch:
					switch (fUserCultureName) {
						case languageItalian:
							return "TC Regolare Interruttore";
						case languageSpanish:
							return "TC Interruptor de ajuste";
						case languageFrench:
							return "Réglez TC commutateur";
						case languageGerman:
							return "TC einstellen Schalter";
						case "ar":
							// Arabic
							return "TC ضبط التبديل";
						case languagePortuguese:
							return "TC Ajuste Mudar";
						case languageGreek:
							return "Ποτενσιόμετρο TC";
						case languagePolish:
							return "TC Ustaw przełącznik";
						case languageTurkish:
							return "TC Anahtarı ayarlayın";
						case languageRomanian:
							return "Reglați Întrerupător TC";
						case languageRussian:
							return "TC Отрегулируйте переключатель";
						case languageIndonesian:
							return "TC menyesuaikan Switch";
						case "hi":	// Hindi
							return "TC स्विच समायोजित";
						case languageJapanese:
							return "TCのスイッチを調整";
						default:
							return sInput;
					}
				// Most entries end with a colon. The Arabic colon comes first in logical order,
				// and Japanese ends with the full stop "。" instead. With languageGerman, this
				// block returns "Ersetzen durch:".
				case kReplaceWith:
					switch (fUserCultureName) {
						case languageItalian:
							return "Sostituire con:";
						case languageSpanish:
							return "Reemplazar con:";
						case languageFrench:
							return "Remplacez-le par:";
						case languageGerman:
							return "Ersetzen durch:";
						case "ar":
							// Arabic
							return ":استبدال";
						case languagePortuguese:
							return "Substitua por:";
						case languageGreek:
							return "Αντικατάσταση με:";
						case languagePolish:
							return "Zamień na:";
						case languageTurkish:
							return "Ile değiştirin:";
						case languageRomanian:
							return "Înlocuiți cu:";
						case languageRussian:
							return "Заменить на:";
						case languageIndonesian:
							return "Ganti dengan:";
						case "hi":	// Hindi
							return "इससे बदलें:";
						case languageJapanese:
							return "に置き換えてください。";
						default:
							return sInput;
					}
				// Same punctuation pattern as kReplaceWith: a trailing colon in most languages, a
				// leading one for Arabic, and the closing "。" for Japanese. With languageRomanian,
				// this block returns "Incrementa cu:".
				case kIncrementBy:
					switch (fUserCultureName) {
						case languageItalian:
							return "Incrementa da:";
						case languageSpanish:
							return "Incremento por:";
						case languageFrench:
							return "Incrémenter par:";
						case languageGerman:
							return "Erhöhen von:";
						case "ar":
							// Arabic
							return ":زيادة حسب";
						case languagePortuguese:
							return "Incrementar por:";
						case languageGreek:
							return "προσαύξηση ανά:";
						case languagePolish:
							return "Zwiększać poprzez:";
						case languageTurkish:
							return "Arttırılacak:";
						case languageRomanian:
							return "Incrementa cu:";
						case languageRussian:
							return "Увеличивается на:";
						case languageIndonesian:
							return "Kenaikan oleh:";
						case "hi":	// Hindi
							return "वेतन वृद्धि:";
						case languageJapanese:
							return "で増加させます。";
						default:
							return sInput;
					}
				// With languageGerman, this block returns "Reibungslosen datenaustausch". These
				// strings are separate from those of the kSmooth block, even where the wording
				// overlaps.
				case kSmoothData:
					switch (fUserCultureName) {
						case languageItalian:
							return "Regolare dati";
						case languageSpanish:
							return "Lisos datos";
						case languageFrench:
							return "Données douceur";
						case languageGerman:
							return "Reibungslosen datenaustausch";
						case "ar":
							// Arabic
							return "سلسة البيانات";
						case languagePortuguese:
							return "Dados suaves";
						case languageGreek:
							return "Εξομάλυνση δεδομένων";
						case languagePolish:
							return "Gładkie dane";
						case languageTurkish:
							return "Pürüzsüz verileri";
						case languageRomanian:
							return "Datele netede";
						case languageRussian:
							return "Гладкий данных";
						case languageIndonesian:
							return "Halus data";
						case "hi":	// Hindi
							return "चिकना डेटा";
						case languageJapanese:
							return "スムーズなデータ";
						default:
							return sInput;
					}
				// Every entry is a full phrase. With languageGreek, this block returns the longest
				// text of the block; with languageHindi it is matched through "hi" and returns
				// "नक्शा ईंधन चयनित लागू".
				case kApplySelected:
					switch (fUserCultureName) {
						case languageItalian:
							return "Applicare scelto per alimentare la mappa";
						case languageSpanish:
							return "Aplicar seleccionado para alimentar mapa";
						case languageFrench:
							return "Appliquer sélectionnée pour alimenter la carte";
						case languageGerman:
							return "Übernehmen ausgewählt Karte Kraftstoff";
						case "ar":
							// Arabic
							return "تطبيق اختيار لتغذية الخريطة";
						case languagePortuguese:
							return "Aplicar selecionado para abastecer mapa";
						case languageGreek:
							return "Εφαρμόστε τα επιλεγμένα πεδία στον χάρτη καυσίμου";
						case languagePolish:
							return "Zastosuj wybrane paliwa mapę";
						case languageTurkish:
							return "Haritayı yakıt seçilen Uygula";
						case languageRomanian:
							return "Se aplică selectate pentru a alimenta hartă";
						case languageRussian:
							return "Применить выбранные в качестве топлива карте";
						case languageIndonesian:
							return "Menerapkan dipilih untuk bahan bakar peta";
						case "hi":	// Hindi
							return "नक्शा ईंधन चयनित लागू";
						case languageJapanese:
							return "マップに燃料を供給するために選択した適用";
						default:
							return sInput;
					}
				// German returns "Gang" and Greek returns "Ταχύτητα κιβωτίου", the same as in
				// kGearPosition. With languageFrench, this block returns "Embrayage".
				case kGear:
					switch (fUserCultureName) {
						case languageItalian:
							return "Ingranaggio";
						case languageSpanish:
							return "Engranaje";
						case languageFrench:
							return "Embrayage";
						case languageGerman:
							return "Gang";
						case "ar":
							// Arabic
							return "معدات";
						case languagePortuguese:
							return "Engrenagem";
						case languageGreek:
							return "Ταχύτητα κιβωτίου";
						case languagePolish:
							return "Bieg";
						case languageTurkish:
							return "Vites";
						case languageRomanian:
							return "Angrenaj";
						case languageRussian:
							return "передача";
						case languageIndonesian:
							return "Gigi";
						case "hi":	// Hindi
							return "गियर";
						case languageJapanese:
							return "ギア";
						default:
							return sInput;
					}
				// With languageRussian, this block returns "план"; with languageFrench, it returns
				// "Carte".
				case kMap:
					switch (fUserCultureName) {
						case languageItalian:
							return "Mappa";
						// Four stacked labels share one return, so Spanish, Portuguese, Polish and
						// Romanian all get "Mapa". Splitting one of them out means moving its
						// label below its own return.
						case languageSpanish:
						case languagePortuguese:
						case languagePolish:
						case languageRomanian:
							return "Mapa";
						case languageFrench:
							return "Carte";
						case languageGerman:
							return "Karte";
						case "ar":
							// Arabic
							return "خريطة";
						case languageGreek:
							return "Χάρτης";
						case languageTurkish:
							return "Harita";
						case languageRussian:
							return "план";
						case languageIndonesian:
							return "Peta";
						case "hi":	// Hindi
							return "नक्शा";
						case languageJapanese:
							return "マップ";
						default:
							return sInput;
					}
				// Indonesian returns kThrottle itself. With languageItalian, this block returns
				// "Manopola"; with languageTurkish, it returns "Gaz".
				case kThrottle:
					switch (fUserCultureName) {
						case languageItalian:
							return "Manopola";
						case languageSpanish:
							return "Acelerador";
						case languageFrench:
							return "Accélérateur";
						case languageGerman:
							return "Drosseln";
						case "ar":
							// Arabic
							return "خنق الآلة";
						case languagePortuguese:
							return "Acelerador";
						case languageGreek:
							return "Γκάζι";
						case languagePolish:
							return "Dławić";
						case languageTurkish:
							return "Gaz";
						case languageRomanian:
							return "Accelerator";
						case languageRussian:
							return "дроссель";
						case languageIndonesian:
							return kThrottle;
						case "hi":	// Hindi
							return "कुचलना";
						case languageJapanese:
							return "スロットル";
						default:
							return sInput;
					}
				// With languageTurkish, this block returns "Tümünü Seç", which shares its first
				// word with the Turkish kApplyAll text.
				case kSelectAll:
					switch (fUserCultureName) {
						case languageItalian:
							return "Seleziona Tutto";
						case languageSpanish:
							return "Seleccionar Todo";
						case languageFrench:
							return "Sélectionner Tout";
						case languageGerman:
							return "Wählen Sie Alle";
						case "ar":
							// Arabic
							return "تحديد كافة";
						case languagePortuguese:
							return "Selecionar Todos";
						case languageGreek:
							return "Επιλογή όλων";
						case languagePolish:
							return "Wybierz Wszystko";
						case languageTurkish:
							return "Tümünü Seç";
						case languageRomanian:
							return "Selectați Tot";
						case languageRussian:
							return "Выбрать все";
						case languageIndonesian:
							return "Pilih Semua";
						case "hi":	// Hindi
							return "सभी का चयन करें";
						case languageJapanese:
							return "すべてを選択";
						default:
							return sInput;
					}
				// With languagePortuguese, this block returns "Omissão". Turkish and Romanian
				// return "Standart" and "Standard", which differ by one letter.
				case kDefault:
					switch (fUserCultureName) {
						case languageItalian:
							return "Difetto";
						case languageSpanish:
							return "Defecto";
						case languageFrench:
							return "Par défaut";
						case languageGerman:
							return "Voreinstellung";
						case "ar":
							// Arabic
							return "الافتراضي";
						case languagePortuguese:
							return "Omissão";
						case languageGreek:
							return "αθέτηση";
						case languagePolish:
							return "Domyślnie";
						case languageTurkish:
							return "Standart";
						case languageRomanian:
							return "Standard";
						case languageRussian:
							return "умолчание";
						case languageIndonesian:
							return "Standar";
						case "hi":	// Hindi
							return "चूक";
						case languageJapanese:
							return "デフォルト";
						default:
							return sInput;
					}
				// With languageGreek, this block returns "Αυτόματη εύρεση μονάδας"; with
				// languageTurkish, it returns "Otomatik Cihaz bul".
				case kFindDeviceAuto:
					switch (fUserCultureName) {
						case languageItalian:
							return "Trova dispositivo automatico";
						case languageSpanish:
							return "Encuentra dispositivo automáticamente";
						case languageFrench:
							return "Trouvez périphérique automatiquement";
						case languageGerman:
							return "Finden Sie Gerät automatisch";
						case "ar":
							// Arabic
							return "العثور على الجهاز تلقائيا";
						case languagePortuguese:
							return "Encontre dispositivo automaticamente";
						case languageGreek:
							return "Αυτόματη εύρεση μονάδας";
						case languagePolish:
							return "Znajdź urządzenie automatycznie";
						case languageTurkish:
							return "Otomatik Cihaz bul";
						case languageRomanian:
							return "Găsiți Dispozitiv automatic";
						case languageRussian:
							return "Найти устройство автоматически";
						case languageIndonesian:
							return "Menemukan perangkat secara otomatis";
						case "hi":	// Hindi
							return "डिवाइस स्वचालित रूप से खोजें";
						case languageJapanese:
							return "自動的にデバイスを探す";
						default:
							return sInput;
					}
				// With languagePortuguese, this block returns "Ligue para Dispositivo". The Arabic
				// entry is a two-word phrase, shorter than most.
				case kConnectToDevice:
					switch (fUserCultureName) {
						case languageItalian:
							return "Collegamento a un dispositivo";
						case languageSpanish:
							return "Conectar con dispositivo";
						case languageFrench:
							return "Connexion à un périphérique";
						case languageGerman:
							return "Schließen Sie den Geräte";
						case "ar":
							// Arabic
							return "جهاز الاتصال";
						case languagePortuguese:
							return "Ligue para Dispositivo";
						case languageGreek:
							return "Σύνδεση με τη συσκευή";
						case languagePolish:
							return "Podłącz do urządzenia";
						case languageTurkish:
							return "Cihaz bağlan";
						case languageRomanian:
							return "Conectarea la dispozitiv";
						case languageRussian:
							return "Подключите к устройству";
						case languageIndonesian:
							return "Tersambung ke perangkat";
						case "hi":	// Hindi
							return "डिवाइस से कनेक्ट";
						case languageJapanese:
							return "デバイスへの接続";
						default:
							return sInput;
					}
				// With languageRussian, this block returns "Параметры по"; with languageJapanese,
				// it returns "設定を指定する".
				case kSpecifySettings:
					switch (fUserCultureName) {
						case languageItalian:
							return "Specificare le impostazioni";
						case languageSpanish:
							return "Especificar la configuración";
						case languageFrench:
							return "Spécifier les paramètres";
						case languageGerman:
							return "Angeben von Einstellungen";
						case "ar":
							// Arabic
							return "تحديد إعدادات";
						case languagePortuguese:
							return "Especificar definições";
						case languageGreek:
							return "Καθορισμός ρυθμίσεων";
						case languagePolish:
							return "Określanie ustawień";
						case languageTurkish:
							return "Ayarları belirtin";
						case languageRomanian:
							return "Specifica setări";
						case languageRussian:
							return "Параметры по";
						case languageIndonesian:
							return "Menentukan pengaturan";
						case "hi":	// Hindi
							return "सेटिंग्स निर्दिष्ट करें";
						case languageJapanese:
							return "設定を指定する";
						default:
							return sInput;
					}
				// Every listed entry carries a colon, including Indonesian and Hindi, unlike
				// kComment and kYear. Japanese uses the full-width "：", and the Arabic colon comes
				// first in logical order.
				case kOfflineProduct:
					switch (fUserCultureName) {
						case languageItalian:
							return "Prodotto non in linea:";
						case languageSpanish:
							return "Producto fuera de línea:";
						case languageFrench:
							return "Produit hors ligne:";
						case languageGerman:
							return "Offline-Produkt:";
						case "ar":
							// Arabic
							return ":حاليا المنتج";
						case languagePortuguese:
							return "Produto off-line:";
						case languageGreek:
							return "Εκτός σύνδεσης:";
						case languagePolish:
							return "Offline produkt:";
						case languageTurkish:
							return "Çevrimdışı ürün:";
						case languageRomanian:
							return "Offline produs:";
						case languageRussian:
							return "Offline продукта:";
						case languageIndonesian:
							return "Produk offline:";
						case "hi":	// Hindi
							return "ऑफ़लाइन उत्पाद:";
						case languageJapanese:
							return "オフライン製品：";
						default:
							return sInput;
					}
				// With languageGreek, this block returns "Εργασία εκτός σύνδεσης με μονάδα". The
				// Turkish literal contains an apostrophe, which is returned as written.
				case kWorkOffline:
					switch (fUserCultureName) {
						case languageItalian:
							return "Non in linea";
						case languageSpanish:
							return "Trabajar sin conexión";
						case languageFrench:
							return "Travailler hors connexion";
						case languageGerman:
							return "Offline Arbeiten";
						case "ar":
							// Arabic
							return "العمل دون اتصال";
						case languagePortuguese:
							return "Trabalhar Offline";
						case languageGreek:
							return "Εργασία εκτός σύνδεσης με μονάδα";
						case languagePolish:
							return "Praca w trybie offline";
						case languageTurkish:
							return "Çevrimdışı Çalış'I";
						case languageRomanian:
							return "Lucrați Offline";
						case languageRussian:
							return "Автономная работа";
						case languageIndonesian:
							return "Bekerja secara Offline";
						case "hi":	// Hindi
							return "ऑफ़लाइन कार्य";
						case languageJapanese:
							return "オフライン作業";
						default:
							return sInput;
					}
				// Returns a whole two-sentence question rather than a label. Where a return is
				// split across two source lines, the text is still one literal with no line break
				// inside it.
				case kModifyWarning:
					switch (fUserCultureName) {
						case languageItalian:
							return "Stai per modificare la mappa. Vuoi salvare una copia prima di apportare le modifiche?";
						case languageSpanish:
							return "Usted está a punto de modificar su mapa. ¿Desea guardar una copia antes de hacer algún cambio?";
						case languageFrench:
							return
								"Vous êtes sur le point de modifier votre carte. Voulez-vous enregistrer une copie avant d'apporter des changements?";
						case languageGerman:
							return "Sie sind dabei, Ihre Karte zu ändern. Wollen Sie eine Kopie speichern, bevor Sie Änderungen vornehmen?";
						case "ar":
							// Arabic
							return
								"كنت على وشك أن تعديل الخريطة. هل تريد حفظ نسخة قبل إجراء أية تغييرات؟";
						case languagePortuguese:
							return
								"Você está prestes a alterar o seu mapa. Você quer salvar uma cópia antes de fazer alguma mudança?";
						case languageGreek:
							return
								"Είστε έτοιμος να τροποποιήσετε τον χάρτη σας. Επιθυμείτε να αποθηκεύσετε ένα αντίγραφο πριν κάνετε τις αλλαγές?";
						case languagePolish:
							return "Masz zamiar zmienić mapę. Czy chcesz zapisać kopię przed wprowadzeniem jakichkolwiek zmian?";
						case languageTurkish:
							return "Eğer harita değiştirmek üzeresiniz. Eğer herhangi bir değişiklik yapmadan önce bir kopyasını kaydetmek istiyor musunuz?";
						case languageRomanian:
							return "Sunteți pe cale de a modifica harta. Vrei să salvați o copie înainte de a face orice modificări?";
						case languageRussian:
							return "Вы собираетесь изменить вашу карту. Вы хотите, чтобы сохранить копию, прежде чем вносить какие-либо изменения?";
						case languageIndonesian:
							return
								"Anda akan mengubah peta Anda. Apakah Anda ingin menyimpan salinan sebelum Anda membuat perubahan?";
						case "hi":	// Hindi
							return "आप अपने नक्शे को संशोधित करने के बारे में हैं. क्या आप एक प्रतिलिपि को बचाने के लिए चाहते हैं कि इससे पहले कि आप किसी भी परिवर्तन करना है?";
						case languageJapanese:
							return "あなたのマップを変更しようとしています。あなたが変更を加える前に、コピーを保存しますか？";
						default:
							return sInput;
					}
				// A short heading-style text, unlike the sentence in kModifyWarning. With
				// languageJapanese, this block returns "変更する".
				case kModificationWarn:
					switch (fUserCultureName) {
						case languageItalian:
							return "Modifica Attenzione";
						case languageSpanish:
							return "Modificación de advertencia";
						case languageFrench:
							return "Attention modification";
						case languageGerman:
							return "Modification Warnung";
						case "ar":
							// Arabic
							return "التعديل تحذير";
						case languagePortuguese:
							return "Aviso modificação";
						case languageGreek:
							return "Προειδοποίηση Τροποποίησης";
						case languagePolish:
							return "Ostrzeżenie modyfikacja";
						case languageTurkish:
							return "Modifikasyon Uyarı";
						case languageRomanian:
							return "Modificarea Avertisment";
						case languageRussian:
							return "Модификация предупреждение";
						case languageIndonesian:
							return "Modifikasi peringatan";
						case "hi":	// Hindi
							return "संशोधन चेतावनी";
						case languageJapanese:
							return "変更する";
						default:
							return sInput;
					}
				// Most entries end with a period. Greek has none, and the Arabic period comes
				// first in logical order. With languageTurkish, this block returns "Bu mesajı
				// tekrar gösterme.".
				case kDontShow:
					switch (fUserCultureName) {
						case languageItalian:
							return "Non mostrare più questo messaggio.";
						case languageSpanish:
							return "No volver a mostrar este mensaje de nuevo.";
						case languageFrench:
							return "Ne plus afficher ce message.";
						case languageGerman:
							return "Nicht mehr anzeigen Diese Meldung.";
						case "ar":
							// Arabic
							return ".لا تظهر هذه الرسالة مرة أخرى";
						case languagePortuguese:
							return "Não mostrar esta mensagem novamente.";
						case languageGreek:
							return "Να μην εμφανιστεί αυτό το μήνυμα ξανά";
						case languagePolish:
							return "Nie pokazuj tego komunikatu ponownie.";
						case languageTurkish:
							return "Bu mesajı tekrar gösterme.";
						case languageRomanian:
							return "Nu mai afișa acest mesaj din nou.";
						case languageRussian:
							return "Не показывать это сообщение снова.";
						case languageIndonesian:
							return "Jangan Tampilkan pesan ini lagi.";
						case "hi":	// Hindi
							return "इस संदेश को फिर से दिखाने के लिए नहीं.";
						case languageJapanese:
							return "今後、このメッセージを表示しない。";
						default:
							return sInput;
					}
				// With languageGerman, this block returns the lowercase "ändern"; with
				// languageSpanish and languagePortuguese, it returns "Modificar" through separate
				// labels.
				case kModify:
					switch (fUserCultureName) {
						case languageItalian:
							return "Modificare";
						case languageSpanish:
							return "Modificar";
						case languageFrench:
							return "Modifier";
						case languageGerman:
							return "ändern";
						case "ar":
							// Arabic
							return "عدل";
						case languagePortuguese:
							return "Modificar";
						case languageGreek:
							return "Τροποποίησε";
						case languagePolish:
							return "Modyfikować";
						case languageTurkish:
							return "Değiştirmek";
						case languageRomanian:
							return "Modifică";
						case languageRussian:
							return "изменять";
						case languageIndonesian:
							return "Memodifikasi";
						case "hi":	// Hindi
							return "सुधारे";
						case languageJapanese:
							return "修正する";
						default:
							return sInput;
					}
				// With languagePolish, this block returns "Zapisz", and with languageRomanian, it
				// returns "Salvați". Both are single words, while most other languages use two
				// words.
				case kSaveFirst:
					switch (fUserCultureName) {
						case languageItalian:
							return "Salva Prima";
						case languageSpanish:
							return "Primer Salvamento";
						case languageFrench:
							return "Enregistrer Première";
						case languageGerman:
							return "Speichern Erste";
						case "ar":
							// Arabic
							return "أولا حفظ";
						case languagePortuguese:
							return "Primeiro Salvar";
						case languageGreek:
							return "Αποθήκευση πρώτα";
						case languagePolish:
							return "Zapisz";
						case languageTurkish:
							return "İlk katılım";
						case languageRomanian:
							return "Salvați";
						case languageRussian:
							return "Сохранить Первого";
						case languageIndonesian:
							return "Menyimpan pertama";
						case "hi":	// Hindi
							return "पहले सहेजें";
						case languageJapanese:
							return "まず保存";
						default:
							return sInput;
					}
				// With languageTurkish, this block returns "Iptal"; with languageGerman, it
				// returns "Kündigen".
				case kCancel:
					switch (fUserCultureName) {
						case languageItalian:
							return "Annullare";
						case languageSpanish:
							return "Cancelar";
						case languageFrench:
							return "Annuler";
						case languageGerman:
							return "Kündigen";
						case "ar":
							// Arabic
							return "إلغاء";
						case languagePortuguese:
							return "Cancelar";
						case languageGreek:
							return "Ακύρωση";
						case languagePolish:
							return "Anulować";
						case languageTurkish:
							return "Iptal";
						case languageRomanian:
							return "Anuleaza";
						case languageRussian:
							return "отменить";
						case languageIndonesian:
							return "Batal";
						case "hi":	// Hindi
							return "रद्द करें";
						case languageJapanese:
							return "キャンセル";
						default:
							return sInput;
					}
				// With languageIndonesian, this block returns "Pabrik menggantikan peringatan".
				// Several entries keep the English word "Override" inside their own text.
				case kFactoryOverride:
					switch (fUserCultureName) {
						case languageItalian:
							return "Fabbrica Override Avvertenza";
						case languageSpanish:
							return "Fábrica Advertencia Override";
						case languageFrench:
							return "Attention Override Usine";
						case languageGerman:
							return "Fabrik Override Warnung";
						case "ar":
							// Arabic
							return "مصنع تجاوز تحذير";
						case languagePortuguese:
							return "Aviso Override Fábrica";
						case languageGreek:
							return "Προειδοποίηση παράκαμψης Εργοστάσιου";
						case languagePolish:
							return "Ostrzeżenie Override Fabryka";
						case languageTurkish:
							return "Fabrika Override Uyarı";
						case languageRomanian:
							return "Fabrica Suprascriere Avertisment";
						case languageRussian:
							return "Предупреждение завод Override";
						case languageIndonesian:
							return "Pabrik menggantikan peringatan";
						case "hi":	// Hindi
							return "फैक्टरी ओवरराइड चेतावनी";
						case languageJapanese:
							return "工場出荷時の上書きの警告";
						default:
							return sInput;
					}
				// Returns a two-sentence confirmation question for each listed language; a culture
				// without a label here gets sInput, as everywhere else.
				case kFactoryGearWarn:
					switch (fUserCultureName) {
						case languageItalian:
							return "Posizione di calibrazione delle marce è stata impostata in fabbrica. Sei sicuro di voler procedere?";
						case languageSpanish:
							return "Calibración de posición de marcha se ha fijado en la fábrica. ¿Está seguro de que desea continuar?";
						case languageFrench:
							return "Étalonnage de position de vitesse a été réglée à l'usine. Êtes-vous sûr de vouloir continuer?";
						case languageGerman:
							return "Gangstellung Kalibrierung im Werk eingestellt. Sind Sie sicher, dass Sie fortfahren möchten?";
						case "ar":
							// Arabic
							return "تم تعيين العتاد المعايرة موقف في المصنع. هل أنت متأكد أنك تريد المتابعة؟";
						case languagePortuguese:
							return "Calibração posição da marcha foi definido na fábrica. Tem certeza de que quer continuar?";
						case languageGreek:
							return "Η βαθμονόμηση (καλιμπράρισμα) επιλεγμένης ταχύτητας κιβωτίου είναι ήδη προτοθετημένη. Είστε σίγουρος ότι θέλετε να συνεχίσετε;";
						case languagePolish:
							return "Kalibracja Bieg został ustawiony w fabryce. Czy na pewno chcesz kontynuować?";
						case languageTurkish:
							return "Dişli pozisyonu kalibrasyon fabrikada ayarlanmıştır. Devam etmek istediğinizden emin misiniz?";
						case languageRomanian:
							return "Poziția de calibrare de viteze a fost stabilit la fabrică. Sunteți sigur că doriți să continuați?";
						case languageRussian:
							return "Калибровка Положение передачи была установлена \u200B\u200Bна заводе. Вы уверены, что хотите продолжить?";
						case languageIndonesian:
							return "Kalibrasi posisi gigi telah ditetapkan di pabrik. Apakah Anda yakin Anda ingin melanjutkan?";
						case "hi":	// Hindi
							return "गियर स्थिति अंशांकन कारखाने में सेट किया गया है. क्या आप सुनिश्चित करें कि आप आगे बढ़ना चाहते हैं?";
						case languageJapanese:
							return "ギア位置のキャリブレーションは工場出荷時に設定されています。あなたが続行してもよろしいですか？";
						default:
							return sInput;
					}
				// With languagePortuguese, this block returns "AjusteViver" with no space between
				// the words. With languageGreek, it returns the single word "Ρύθμιση".
				case kLiveAdjust:
					switch (fUserCultureName) {
						case languageItalian:
							return "Regolare in Diretta";
						case languageSpanish:
							return "Ajuste en Vivo";
						case languageFrench:
							return "Réglez Vivre";
						case languageGerman:
							return "Live Einstellen";
						case "ar":
							// Arabic
							return "ضبط العيش";
						case languagePortuguese:
							return "AjusteViver";
						case languageGreek:
							return "Ρύθμιση";
						case languagePolish:
							return "żyć Ustaw";
						case languageTurkish:
							return "Ayarlayın Canlı";
						case languageRomanian:
							return "Auto Urmați";
						case languageRussian:
							return "жить Отрегулируйте";
						case languageIndonesian:
							return "Aidup Menyesuaikan";
						case "hi":	// Hindi
							return "समायोजित लाइव";
						case languageJapanese:
							return "調整してライブ";
						default:
							return sInput;
					}
				// With languageGreek, this block returns "Χρήση άνευ σύνδεσης με μονάδα", the
				// longest entry of the block.
				case kUseDisconnected:
					switch (fUserCultureName) {
						case languageItalian:
							return "Utilizzare scollegato";
						case languageSpanish:
							return "Utilice desconectado";
						case languageFrench:
							return "Utilisez déconnecté";
						case languageGerman:
							return "Verwenden getrennt";
						case "ar":
							// Arabic
							return "استخدام قطع";
						case languagePortuguese:
							return "Use desconectado";
						case languageGreek:
							return "Χρήση άνευ σύνδεσης με μονάδα";
						case languagePolish:
							return "Użyj odłączony";
						case languageTurkish:
							return "Bağlantısı kullanın";
						case languageRomanian:
							return "Utilizați deconectat";
						case languageRussian:
							return "Используйте отключены";
						case languageIndonesian:
							return "Penggunaan terputus";
						case "hi":	// Hindi
							return "डिस्कनेक्ट कर दिया का प्रयोग करें";
						case languageJapanese:
							return "切断された使用";
						default:
							return sInput;
					}
				// With languageJapanese, this block returns "読み込み"; with languageRomanian, it
				// returns the lowercase "încărca".
				case kLoad:
					switch (fUserCultureName) {
						case languageItalian:
							return "Caricare";
						case languageSpanish:
							return "Cargar";
						case languageFrench:
							return "Charger";
						case languageGerman:
							return "Laden";
						case "ar":
							// Arabic
							return "حمل";
						case languagePortuguese:
							return "Carregar";
						case languageGreek:
							return "φορτίο";
						case languagePolish:
							return "Załadować";
						case languageTurkish:
							return "Yük";
						case languageRomanian:
							return "încărca";
						case languageRussian:
							return "загрузка";
						case languageIndonesian:
							return "Beban";
						case "hi":	// Hindi
							return "भार";
						case languageJapanese:
							return "読み込み";
						default:
							return sInput;
					}
				// Arabic returns the same string as the Arabic kSavetoDisk entry. With
				// languageGerman, this block returns "Sparen".
				case kSave:
					switch (fUserCultureName) {
						case languageItalian:
							return "Salvare";
						case languageSpanish:
							return "Ahorrar";
						case languageFrench:
							return "Sauver";
						case languageGerman:
							return "Sparen";
						case "ar":
							// Arabic
							return "حفظ";
						case languagePortuguese:
							return "Salvar";
						case languageGreek:
							return "Αποθήκευση";
						case languagePolish:
							return "Uratować";
						case languageTurkish:
							return "Kurtarmak";
						case languageRomanian:
							return "Salveaza";
						case languageRussian:
							return "экономить";
						case languageIndonesian:
							return "Simpan";
						case "hi":	// Hindi
							return "बचाना";
						case languageJapanese:
							return "保存";
						default:
							return sInput;
					}
				// The percent sign sits at the end for most languages, first in logical order for
				// Arabic, and inside the text for Hindi. Japanese uses the full-width "％". With
				// languageGerman, this block returns "Gemischregelung %".
				case kFuelTrimPct:
					switch (fUserCultureName) {
						case languageItalian:
							return "Carburante assetto %";
						case languageSpanish:
							return "Reajuste de combustible %";
						case languageFrench:
							return "Correction du carburant %";
						case languageGerman:
							return "Gemischregelung %";
						case "ar":
							// Arabic
							return "% تقليم الوقود";
						case languagePortuguese:
							return "Combustível %";
						case languageGreek:
							return "Ρύθμιση καυσίμου %";
						case languagePolish:
							return "Trim paliwa %";
						case languageTurkish:
							return "Yakıt Döşeme %";
						case languageRomanian:
							return "Carburant tapiterie %";
						case languageRussian:
							return "Топливо отделкой %";
						case languageIndonesian:
							return "Bahan bakar trim %";
						case "hi":	// Hindi
							return "ट्रिम% ईंधन";
						case languageJapanese:
							return "燃料セット振り分け％";
						default:
							return sInput;
					}
				// With languageRussian, this block returns "Pежим отображения"; with
				// languageIndonesian, it returns "Pilihan tampilan".
				case kDisplayMode:
					switch (fUserCultureName) {
						case languageItalian:
							return "Modalità di visualizzazione";
						case languageSpanish:
							return "Modo de visualización";
						case languageFrench:
							return "Mode d'affichage";
						case languageGerman:
							return "Anzeigemodus";
						case "ar":
							// Arabic
							return "عرض الوضع";
						case languagePortuguese:
							return "Modo de exibição";
						case languageGreek:
							return "τρόπος απεικόνισης";
						case languagePolish:
							return "Tryb wyświetlania";
						case languageTurkish:
							return "Ekran modu";
						case languageRomanian:
							return "Mod de afișare";
						case languageRussian:
							return "Pежим отображения";
						case languageIndonesian:
							return "Pilihan tampilan";
						case "hi":	// Hindi
							return "मोड प्रदर्शन";
						case languageJapanese:
							return "モードを表示";
						default:
							return sInput;
					}
				// With languageFrench, this block returns "Cartographie"; with languageRussian, it
				// returns "карт".
				case kMapping:
					switch (fUserCultureName) {
						case languageItalian:
							return "Mappatura";
						// Spanish and German are stacked on one return of kMapping, so both see
						// the key unchanged, which is the same result as the default path.
						case languageSpanish:
						case languageGerman:
							return kMapping;
						case languageFrench:
							return "Cartographie";
						case "ar":
							// Arabic
							return "رسم الخرائط";
						case languagePortuguese:
							return "Mapeamento";
						case languageGreek:
							return "Χαρτογράφηση";
						case languagePolish:
							return "Mapowanie";
						case languageTurkish:
							return "Haritalama";
						case languageRomanian:
							return "Maparea";
						case languageRussian:
							return "карт";
						case languageIndonesian:
							return "Pemetaan";
						case "hi":	// Hindi
							return "मैपिंग";
						case languageJapanese:
							return "マッピング";
						default:
							return sInput;
					}
				// Most entries keep "TC" as written, and Greek adds a parenthetical. The Hindi
				// entry does not contain the Latin "TC": its text is written in Devanagari.
				case kTcMode:
					switch (fUserCultureName) {
						case languageItalian:
							return "TC Modalità";
						case languageSpanish:
							return "TC Modo";
						case languageFrench:
							return "Mode TC";
						case languageGerman:
							return "TC-Modus";
						case "ar":
							// Arabic
							return "TC وضع";
						case languagePortuguese:
							return "Modo TC";
						case languageGreek:
							return "Λειτουργία TC (έλεγχος πρόσφυσης)";
						case languagePolish:
							return "Tryb TC";
						case languageTurkish:
							return "TC Modu";
						case languageRomanian:
							return "Modul de TC";
						case languageRussian:
							return "TC режиме";
						case languageIndonesian:
							return "Modus TC";
						case "hi":	// Hindi
							return "टीसी मोड";
						case languageJapanese:
							return "TCモード";
						default:
							return sInput;
					}
				// Paired with the kOn block below. The kOff entries start with a capital letter in
				// the Latin-script languages, while most kOn entries start lowercase. With
				// languageGerman, this block returns "Ausgeschalten".
				case kOff:
					switch (fUserCultureName) {
						case languageItalian:
							return "Spento";
						case languageSpanish:
							return "Apagado";
						case languageFrench:
							return "éteint";
						case languageGerman:
							return "Ausgeschalten";
						case "ar":
							// Arabic
							return "إيقاف";
						case languagePortuguese:
							return "Desligado";
						case languageGreek:
							return "Απενεργοποίηση";
						case languagePolish:
							return "Wyłączony";
						case languageTurkish:
							return "Kapalı";
						case languageRomanian:
							return "Oprit";
						case languageRussian:
							return "выключена";
						case languageIndonesian:
							return "Dimatikan";
						case "hi":	// Hindi
							return "बंद";
						case languageJapanese:
							return "オフ";
						default:
							return sInput;
					}
				// With languageItalian, this block returns "acceso", in lowercase, against
				// "Spento" from kOff. With languageJapanese, it returns "上の".
				case kOn:
					switch (fUserCultureName) {
						case languageItalian:
							return "acceso";
						case languageSpanish:
							return "activado";
						case languageFrench:
							return "allumé";
						case languageGerman:
							return "eingeschaltet";
						case "ar":
							// Arabic
							return "تشغيل";
						case languagePortuguese:
							return "ligado";
						case languageGreek:
							return "ενεργοποιημένη";
						case languagePolish:
							return "włączony";
						case languageTurkish:
							return "açık";
						case languageRomanian:
							return "pornit";
						case languageRussian:
							return "включен";
						case languageIndonesian:
							return "Dihidupkan";
						case "hi":	// Hindi
							return "पर";
						case languageJapanese:
							return "上の";
						default:
							return sInput;
					}
				// Builds each warning by joining two sentence literals with +, which gives one
				// string. The separator differs by language: "\r\n" for most, so the second
				// sentence starts on a new line; a single space for Arabic, Indonesian and Hindi;
				// and nothing for Japanese.
				case kClearWarning:
					switch (fUserCultureName) {
						case languageItalian:
							return
								"Vuoi cancellare tutto il contenuto della pagina corrente?" + "\r\n" +
								"Questo sarà anche cancellare i dati all'interno del dispositivo.";
						case languageSpanish:
							return
								"¿Desea borrar todos los contenidos de la página actual?" + "\r\n" +
								"Esto también se borrarán los datos dentro del dispositivo.";
						case languageFrench:
							return
								"Voulez-vous effacer tout le contenu de la page courante?" + "\r\n" +
								"Ce sera également effacer les données à l'intérieur de l'appareil.";
						case languageGerman:
							return
								"Wollen Sie den gesamten Inhalt der aktuellen Seite löschen?" + "\r\n" +
								"Dies wird auch klar, die Daten innerhalb des Geräts.";
						// Joined with a space rather than "\r\n", so the Arabic warning shows as
						// one paragraph.
						case "ar":
							// Arabic
							return
								"هل تريد مسح جميع محتويات الصفحة الحالية؟" + " "+
								"وهذا أيضا مسح البيانات داخل الجهاز.";
						case languagePortuguese:
							return
								"Você deseja limpar todo o conteúdo da página atual?" + "\r\n" +
								"Isso também irá limpar os dados dentro do dispositivo.";
						case languageGreek:
							return
								"Θέλετε να διαγράψετε όλα τα περιεχόμενα της τρέχουσας σελίδας;" + "\r\n" +
								"Αυτό θα διαγράψει επίσης τα δεδομένα στο εσωτερικό της συσκευής.";
						case languagePolish:
							return
								"Czy chcesz wyczyścić całą zawartość bieżącej strony?" + "\r\n" +
								"Będzie to również usunąć dane znajdujące się w urządzeniu.";
						case languageTurkish:
							return
								"Geçerli sayfanın tüm içeriğini silmek istiyor musunuz?" + "\r\n" +
								"Bu, aynı zamanda cihazın içindeki veri silinir.";
						case languageRomanian:
							return
								"Sigur doriți să ștergeți toate conținutul paginii curente?" + "\r\n" +
								"Acest lucru va șterge, de asemenea, datele din interiorul dispozitivului.";
						case languageRussian:
							return
								"Вы хотите, чтобы очистить все содержимое текущей страницы?" + "\r\n" +
								"Это также позволит очистить данные внутри устройства.";
						case languageIndonesian:
							return
								"Apakah Anda ingin menghapus semua konten halaman ini?" + " " +
								"Ini juga akan menghapus data di dalam perangkat.";
						case "hi":	// Hindi
							return
								"क्या आप वर्तमान पृष्ठ के सभी सामग्री को स्पष्ट करना चाहते हैं?" + " " +
								"यह भी उपकरण के अंदर डेटा साफ हो जाएगा.";
						// The two Japanese sentences are joined with no separator, so the second
						// follows the first "？" directly.
						case languageJapanese:
							return
								"あなたは、現在のページのすべての内容を消去してもよろしいですか？" +
								"これはまた、デバイス内のデータを消去します。";
						default:
							return sInput;
					}
				// With languageGreek, this block returns "Εμφάνιση κάρσορα σημείου λειτουργίας";
				// with languageTurkish, it returns "Çalışma noktası izleyin".
				case kFollowOP:
					switch (fUserCultureName) {
						case languageItalian:
							return "Seguire punto di lavoro";
						case languageSpanish:
							return "Siga punto de funcionamiento";
						case languageFrench:
							return "Suivez point de fonctionnement";
						case languageGerman:
							return "Folgen Betriebspunkt";
						case "ar":
							// Arabic
							return "اتبع نقطة التشغيل";
						case languagePortuguese:
							return "Siga ponto de operação";
						case languageGreek:
							return "Εμφάνιση κάρσορα σημείου λειτουργίας";
						case languagePolish:
							return "Obserwuj punkt pracy";
						case languageTurkish:
							return "Çalışma noktası izleyin";
						case languageRomanian:
							return "Urmareste punctul de funcționare";
						case languageRussian:
							return "Следите рабочая точка";
						case languageIndonesian:
							return "Ikuti titik operasi";
						case "hi":	// Hindi
							return "ऑपरेटिंग बिंदु का पालन करें";
						case languageJapanese:
							return "動作点に従ってください";
						default:
							return sInput;
					}
				// Most entries end with a colon, but Indonesian, Hindi and Japanese do not, and
				// the Arabic colon comes first in logical order. The kMake and kModel blocks
				// follow the same pattern.
				case kYear:
					switch (fUserCultureName) {
						case languageItalian:
							return "Anno:";
						case languageSpanish:
							return "Año:";
						case languageFrench:
							return "Année:";
						case languageGerman:
							return "Jahr:";
						case "ar":
							// Arabic
							return ":عام";
						case languagePortuguese:
							return "Ano:";
						case languageGreek:
							return "Χρονολογία:";
						case languagePolish:
							return "Rok:";
						case languageTurkish:
							return "Yıl:";
						case languageRomanian:
							return "Anul:";
						case languageRussian:
							return "год:";
						case languageIndonesian:
							return "Tahun";
						case "hi":	// Hindi
							return "वर्ष";
						case languageJapanese:
							return "年";
						default:
							return sInput;
					}
				// Spanish, Portuguese and Romanian return "Marca:", and Polish and Turkish return
				// "Marka:", each through its own label. With languageJapanese, this block returns
				// "銘柄", without a colon.
				case kMake:
					switch (fUserCultureName) {
						case languageItalian:
							return "Marchio:";
						case languageSpanish:
							return "Marca:";
						case languageFrench:
							return "Marque:";
						case languageGerman:
							return "Marke:";
						case "ar":
							// Arabic
							return ":علامة تجارية";
						case languagePortuguese:
							return "Marca:";
						case languageGreek:
							return "μάρκα:";
						case languagePolish:
							return "Marka:";
						case languageTurkish:
							return "Marka:";
						case languageRomanian:
							return "Marca:";
						case languageRussian:
							return "марка:";
						case languageIndonesian:
							return "Merek";
						case "hi":	// Hindi
							return "ब्रांड";
						case languageJapanese:
							return "銘柄";
						default:
							return sInput;
					}
				// With languageGerman, this block returns "Modell:"; with languageIndonesian, it
				// returns "Model" without a colon.
				case kModel:
					switch (fUserCultureName) {
						case languageItalian:
							return "Modello:";
						case languageSpanish:
							return "Modelo:";
						case languageFrench:
							return "Modèle:";
						case languageGerman:
							return "Modell:";
						case "ar":
							// Arabic
							return ":نموذج";
						case languagePortuguese:
							return "Modelo:";
						case languageGreek:
							return "μοντέλο:";
						// Polish, Turkish and Romanian are stacked on one return of kModel, so
						// they get the key unchanged rather than text ending in a colon like the
						// others.
						case languagePolish:
						case languageTurkish:
						case languageRomanian:
							return kModel;
						case languageRussian:
							return "модель:";
						case languageIndonesian:
							return "Model";
						case "hi":	// Hindi
							return "मॉडल";
						case languageJapanese:
							return "モデル";
						default:
							return sInput;
					}
				// Paired with the kPasteEntireGrid block below; both list the same languages. With
				// languageTurkish, this block returns "Izgaranın tamamının kopyala".
				case kCopyEntireGrid:
					switch (fUserCultureName) {
						case languageItalian:
							return "Copia intera griglia";
						case languageSpanish:
							return "Copiar cuadrícula completa";
						case languageFrench:
							return "Copiez grille entière";
						case languageGerman:
							return "Kopieren Sie gesamte Grid";
						case "ar":
							// Arabic
							return "نسخ الشبكة بأكملها";
						case languagePortuguese:
							return "Copie grade inteira";
						case languageGreek:
							return "Αντιγραφή ολόκληρο το πλέγμα";
						case languagePolish:
							return "Skopiuj całą siatkę";
						case languageTurkish:
							return "Izgaranın tamamının kopyala";
						case languageRomanian:
							return "Copie intreaga retea";
						case languageRussian:
							return "Скопируйте всю сетку";
						case languageIndonesian:
							return "Menyalin seluruh Grid";
						case "hi":	// Hindi
							return "पूरे ग्रिड को कॉपी";
						case languageJapanese:
							return "グリッド全体をコピー";
						default:
							return sInput;
					}
				// With languageTurkish, this block returns "Izgaranın tamamının Yapıştır", which
				// differs from the kCopyEntireGrid text only in its last word.
				case kPasteEntireGrid:
					switch (fUserCultureName) {
						case languageItalian:
							return "Incolla intera griglia";
						case languageSpanish:
							return "Pegue cuadrícula completa";
						case languageFrench:
							return "Coller grille entière";
						case languageGerman:
							return "Fügen gesamte Netz";
						case "ar":
							// Arabic
							return "لصق الشبكة بأكملها";
						case languagePortuguese:
							return "Colar grade inteira";
						case languageGreek:
							return "Επικόλληση ολόκληρου πλέγματος";
						case languagePolish:
							return "Wklej całą siatkę";
						case languageTurkish:
							return "Izgaranın tamamının Yapıştır";
						case languageRomanian:
							return "Lipiti intreaga retea";
						case languageRussian:
							return "Вставить всей сетки";
						case languageIndonesian:
							return "Pasta seluruh Grid";
						case "hi":	// Hindi
							return "पूरे ग्रिड चिपकाएँ";
						case languageJapanese:
							return "グリッド全体を貼り付け";
						default:
							return sInput;
					}
				// Every entry keeps the same Latin abbreviation. Turkish keeps the English word
				// "Recorded" as well. With languagePolish, this block returns "Dane rejestrowane
				// AFR".
				case kRecordedAfrData:
					switch (fUserCultureName) {
						case languageItalian:
							return "Registrato AFR dati";
						case languageSpanish:
							return "Grabado AFR datos";
						case languageFrench:
							return "Enregistré AFR données";
						case languageGerman:
							return "Aufgenommen AFR Daten";
						case "ar":
							// Arabic
							return "سجلت البيانات AFR";
						case languagePortuguese:
							return "Gravado AFR Dados";
						case languageGreek:
							return "Δεδομένα  AFR καταγραφής";
						case languagePolish:
							return "Dane rejestrowane AFR";
						case languageTurkish:
							return "Recorded AFR Veri";
						case languageRomanian:
							return "Data AFR Înregistrată";
						case languageRussian:
							return "Записанные данные AFR";
						case languageIndonesian:
							return "AFR rekaman Data";
						case "hi":	// Hindi
							return "रिकॉर्ड AFR डेटा";
						case languageJapanese:
							return "記録されたAFRデータ";
						default:
							return sInput;
					}
				// With languageGerman, this block returns "Empfohlene Fuel Anpassung"; with
				// languageJapanese, it returns "示唆燃料調整".
				case kSuggestedFuelAdjust:
					switch (fUserCultureName) {
						case languageItalian:
							return "Carburante regolazione consigliata";
						case languageSpanish:
							return "Ajuste de combustible sugerido";
						case languageFrench:
							return "Ajustement du carburant suggéré";
						case languageGerman:
							return "Empfohlene Fuel Anpassung";
						case "ar":
							// Arabic
							return "اقترح تعديل الوقود";
						case languagePortuguese:
							return "Ajuste de Combustível sugeriu";
						case languageGreek:
							return "Προτεινόμενη Ρύθμιση Καυσίμων";
						case languagePolish:
							return "Sugerowana regulacja paliwa";
						case languageTurkish:
							return "Önerilen Yakıt Ayarı";
						case languageRomanian:
							return "Sugestii de ajustare combustibil";
						case languageRussian:
							return "Предлагаемые топлива Регулировка";
						case languageIndonesian:
							return "Bahan bakar disarankan penyesuaian";
						case "hi":	// Hindi
							return "सुझाव ईंधन समायोजन";
						case languageJapanese:
							return "示唆燃料調整";
						default:
							return sInput;
					}
				// Japanese puts a space between "TC" and "感度". Greek adds a parenthetical after
				// the abbreviation. With languageSpanish, this block returns "TC Sensibilidad".
				case kTcSensitivity:
					switch (fUserCultureName) {
						case languageItalian:
							return "TC Sensibilità";
						case languageSpanish:
							return "TC Sensibilidad";
						case languageFrench:
							return "TC Sensibilité";
						case languageGerman:
							return "TC Empfindlichkeit";
						case "ar":
							// Arabic
							return "TC الحساسية";
						case languagePortuguese:
							return "TC Sensibilidade";
						case languageGreek:
							return "Ευαισθησία TC (έλεγχος πρόσφυσης)";
						case languagePolish:
							return "TC Wrażliwość";
						case languageTurkish:
							return "TC Duyarlılık";
						case languageRomanian:
							return "TC Sensibilitate";
						case languageRussian:
							return "TC чувствительность";
						case languageIndonesian:
							return "TC Sensitivitas";
						case "hi":	// Hindi
							return "TC संवेदनशीलता";
						case languageJapanese:
							return "TC 感度";
						default:
							return sInput;
					}
				// With languageFrench, this block returns "Positionner le marqueur de tours", the
				// only entry without the letters "RPM".
				case kSetRpmMarker:
					switch (fUserCultureName) {
						case languageItalian:
							return "Imposta Marker RPM";
						case languageSpanish:
							return "Establecer marcador RPM";
						case languageFrench:
							return "Positionner le marqueur de tours";
						case languageGerman:
							return "Marker RPM setzen";
						case "ar":
							// Arabic
							return "تعيين علامة RPM";
						case languagePortuguese:
							return "Definir marcador de RPM";
						case languageGreek:
							return "Ορισμός κάρσορα στροφών (RPM)";
						case languagePolish:
							return "Ustaw znacznik RPM";
						case languageTurkish:
							return "RPM işaretleyici ayarla";
						case languageRomanian:
							return "Setați marcatorul RPM";
						case languageRussian:
							return "Установите RPM маркера";
						case languageIndonesian:
							return "Set penanda RPM";
						case "hi":	// Hindi
							return "RPM मार्कर सेट";
						case languageJapanese:
							return "RPMのマーカーを設定";
						default:
							return sInput;
					}
				// With languageSpanish, this block returns "Configuración"; with languageRussian,
				// it returns the lowercase "настройки".
				case kSettings:
					switch (fUserCultureName) {
						case languageItalian:
							return "Impostazioni";
						case languageSpanish:
							return "Configuración";
						case languageFrench:
							return "Réglages";
						case languageGerman:
							return "Einstellungen";
						case "ar":
							// Arabic
							return "إعدادات";
						case languagePortuguese:
							return "Configurações";
						case languageGreek:
							return "Ρυθμίσεις";
						case languagePolish:
							return "Ustawienia";
						case languageTurkish:
							return "Ayarlar";
						case languageRomanian:
							return "Setări";
						case languageRussian:
							return "настройки";
						case languageIndonesian:
							return "Pengaturan";
						case "hi":	// Hindi
							return "सेटिंग्स";
						case languageJapanese:
							return "設定";
						default:
							return sInput;
					}
				// A key that no block handles is returned unchanged, whatever the culture. Text
				// already translated, or not meant as a key, passes through as is, so calling
				// Translate on it again gives the same string.
				default:
					return sInput;
			}
		}
#endregion
	}
}
