-- Schema and first data of Resources/app.db3, the database that SyriLio.Data.DB reads.
CREATE TABLE Config (Key TEXT PRIMARY KEY, Value TEXT);
INSERT INTO Config VALUES ('RootNoteOctave', '4');
INSERT INTO Config VALUES ('RootNoteKey', 'C');
INSERT INTO Config VALUES ('Semitones', '12');
INSERT INTO Config VALUES ('Notes', '2');
INSERT INTO Config VALUES ('Scale', '');
INSERT INTO Config VALUES ('Direction', 'Up');
INSERT INTO Config VALUES ('NoteLength', '500');
INSERT INTO Config VALUES ('ChordLength', '1000');
INSERT INTO Config VALUES ('NumberOfQuestions', '10');
INSERT INTO Config VALUES ('INSTALLDATE', '');
INSERT INTO Config VALUES ('SERIAL', '');

-- Intervals are semitones above the root. ShortName is unique over both types.
CREATE TABLE Formula (Type TEXT, LongName TEXT, ShortName TEXT UNIQUE, Intervals TEXT);
INSERT INTO Formula VALUES ('Chord', 'Major', 'Maj', '0 4 7');
INSERT INTO Formula VALUES ('Chord', 'Minor', 'Min', '0 3 7');
INSERT INTO Formula VALUES ('Chord', 'Diminished', 'Dim', '0 3 6');
INSERT INTO Formula VALUES ('Chord', 'Augmented', 'Aug', '0 4 8');
INSERT INTO Formula VALUES ('Chord', 'Dominant Seventh', 'Dom7', '0 4 7 10');
INSERT INTO Formula VALUES ('Chord', 'Major Seventh', 'Maj7', '0 4 7 11');
INSERT INTO Formula VALUES ('Chord', 'Minor Seventh', 'Min7', '0 3 7 10');
INSERT INTO Formula VALUES ('Scale', 'Major', 'Ionian', '0 2 4 5 7 9 11 12');
INSERT INTO Formula VALUES ('Scale', 'Natural Minor', 'Aeolian', '0 2 3 5 7 8 10 12');
INSERT INTO Formula VALUES ('Scale', 'Harmonic Minor', 'HarmMin', '0 2 3 5 7 8 11 12');
INSERT INTO Formula VALUES ('Scale', 'Melodic Minor', 'MelMin', '0 2 3 5 7 9 11 12');
INSERT INTO Formula VALUES ('Scale', 'Dorian', 'Dorian', '0 2 3 5 7 9 10 12');
INSERT INTO Formula VALUES ('Scale', 'Mixolydian', 'Mixolyd', '0 2 4 5 7 9 10 12');
INSERT INTO Formula VALUES ('Scale', 'Major Pentatonic', 'PentMaj', '0 2 4 7 9 12');
INSERT INTO Formula VALUES ('Scale', 'Minor Pentatonic', 'PentMin', '0 3 5 7 10 12');

CREATE TABLE Score (ID INTEGER PRIMARY KEY AUTOINCREMENT, Area TEXT, Guesses TEXT, Interval TEXT, EnteredOn TEXT);

-- The interval names in semitone order, as SetScore stores them.
CREATE TABLE Axis (Value TEXT, OrderID INTEGER);
INSERT INTO Axis VALUES ('Unison', 0);
INSERT INTO Axis VALUES ('MinorSecond', 1);
INSERT INTO Axis VALUES ('MajorSecond', 2);
INSERT INTO Axis VALUES ('MinorThird', 3);
INSERT INTO Axis VALUES ('MajorThird', 4);
INSERT INTO Axis VALUES ('PerfectFourth', 5);
INSERT INTO Axis VALUES ('DiminishedFifth', 6);
INSERT INTO Axis VALUES ('PerfectFifth', 7);
INSERT INTO Axis VALUES ('MinorSixth', 8);
INSERT INTO Axis VALUES ('MajorSixth', 9);
INSERT INTO Axis VALUES ('MinorSeventh', 10);
INSERT INTO Axis VALUES ('MajorSeventh', 11);
INSERT INTO Axis VALUES ('Octave', 12);

CREATE TABLE Query (ID INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, Area TEXT, Sql TEXT);
INSERT INTO Query (Name, Area, Sql) VALUES ('Answers by number of guesses', 'Score',
	'SELECT Guesses, COUNT(ID) FROM Score GROUP BY Guesses ORDER BY Guesses');
