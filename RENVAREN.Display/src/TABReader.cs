/*
 * Loads one map layer from a pair of binary files, a .MAP file holding the geometry and styles and
 * a .ID file holding object offsets, into a MapLayer. Read parses the fixed header with TABHeader
 * and seeks to the resource blocks so that ResourceChain can build pen, brush, font and symbol
 * styles. It then walks the .ID file one 32-bit offset at a time and seeks the shared mapReader to
 * each nonzero offset before calling ReadObject. ReadObject decodes one object by its type byte,
 * taking coordinates either inline or through CoordSet. It converts them with
 * TABHeader.IntToCoordsys, picks styles by 1-based resource index and adds the result to the
 * layer. Every step moves mapReader's position, so the seek order in Read and ReadObject carries
 * meaning.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using RENVAREN.Util;
using WW.Cad;
using WW.Cad.Model;
using RENVAREN;
using RENVAREN.Display;

namespace RENVAREN.Display
{
    /// <summary>
    /// Read sets the fields fileHeader, theResources and both readers. ReadObject,
    /// ArcToGeoLineString and EllipseToGeoPolygon dereference fileHeader and theResources, so they
    /// only work after Read has parsed the header and the resources.
    /// </summary>
    class TABReader : ReaderBase
    {

#region internals

#region TABHeader
        /// <summary>
        /// Reads a fixed-layout header in one pass, starting from the reader's current position.
        /// The sequence of reads is the layout, so adding, removing or resizing any read shifts
        /// every later field. Read creates the header with the stream at offset 0, so the offsets
        /// given in the comments below are absolute file offsets.
        /// </summary>
        class TABHeader
        {
            /// <summary>
            /// Holds the first 52 bytes raw, and Fill holds the next 204 bytes raw, so MagicCookie
            /// starts at offset 52 + 204 = 256.
            /// </summary>
            public byte[] ObjectLengthArray;
            public byte[] Fill;

            // internal
            public int MagicCookie;
            public short VersionNumber;
            public short BlockSize;
            public double Coord2DistUnits;
            /// <summary>
            /// Both rectangles stay in stored integer units. They are built from four raw Int32
            /// values in file order and are never passed through IntToCoordsys.
            /// </summary>
            public DRectangle FileMBR;
            public DRectangle DefaultView;
            public int FirstIndexBlock;
            public int FirstGarbageBlock;
            public int FirstResourceBlock;
            public int numPointObjects;
            public int numLineObjects;
            public int numRegionObjects;
            public int numTextObjects;
            public int MaxCoordBufSize;
            /// <summary>
            /// Holds 14 raw bytes that end at offset 350: 256 + 16 bytes of cookie, version, block
            /// size and scale, + 32 bytes of rectangles, + 32 bytes of block pointers and counts, +
            /// 14.
            /// </summary>
            public byte[] UnknownA;

            // header 2
            public byte DistUnitsCode;
            public byte MaxSpIndexDepth;
            public byte CoordPrecision;
            public byte CoordOriginQuadrant;
            public byte ReflectXAxisCoord;
            /// <summary>
            /// Declared as int but filled from a single byte, so its range is 0 to 255.
            /// </summary>
            public int ObjLenArraySize;

            /// <summary>
            /// These four counts are single bytes that set the array sizes in ResourceChain. Each
            /// kind can therefore hold at most 255 definitions, and a file with more records of one
            /// kind than its count throws when the chain is parsed.
            /// </summary>
            public int numPenDefs;
            public int numBrushDefs;
            public int numSymbolDefs;
            public int numFontDefs;
            /// <summary>
            /// Tells ResourceChain how many chained resource blocks to read. It comes from a 16-bit
            /// read, so a negative value makes the chain loop read no blocks at all.
            /// </summary>
            public int numResourceBlocks;
            public byte[] UnknownB;

            // header 3
            public byte ProjectionCode;
            public byte DatumCode;
            public byte ProjectionUnitsCode;
            /// <summary>
            /// XScale, YScale, X0, Y0 and CoordOriginQuadrant are the only fields IntToCoordsys
            /// uses. Text heights are also divided by YScale in ReadObject.
            /// </summary>
            public double XScale;
            public double YScale;
            public double X0;
            public double Y0;
            public double[] ProjParms;
            public double DatumShiftX;
            public double DatumShiftY;
            public double DatumShiftZ;
            public double[] DatumParms;
            public byte[] UnknownC;

            /// <summary>
            /// The reads below end exactly at offset 512. The byte fields end at 360, the Int16 and
            /// 3 unknown bytes at 365, the three code bytes at 368, and 4 + 6 + 3 + 5 = 18 doubles
            /// add 144 bytes.
            /// </summary>
            public TABHeader(BinaryReader reader)
            {
                ProjParms = new double[6];
                DatumParms = new double[5];

                ObjectLengthArray = reader.ReadBytes(52);
                Fill = reader.ReadBytes(204);

                MagicCookie = reader.ReadInt32();
                VersionNumber = reader.ReadInt16();
                BlockSize = reader.ReadInt16();
                Coord2DistUnits = reader.ReadDouble();

                int val, val2, val3, val4;
                val = reader.ReadInt32();
                val2 = reader.ReadInt32();
                val3 = reader.ReadInt32();
                val4 = reader.ReadInt32();
                // The four integers go to DRectangle in the order stored; the constructor decides
                // what each one means.
                FileMBR = new DRectangle(val, val2, val3, val4);
                val = reader.ReadInt32();
                val2 = reader.ReadInt32();
                val3 = reader.ReadInt32();
                val4 = reader.ReadInt32();
                DefaultView = new DRectangle(val, val2, val3, val4);

                FirstIndexBlock = reader.ReadInt32();
                FirstGarbageBlock = reader.ReadInt32();
                FirstResourceBlock = reader.ReadInt32();
                numPointObjects = reader.ReadInt32();
                numLineObjects = reader.ReadInt32();
                numRegionObjects = reader.ReadInt32();
                numTextObjects = reader.ReadInt32();
                MaxCoordBufSize = reader.ReadInt32();
                UnknownA = reader.ReadBytes(14);

                // Six single-byte fields run from offset 350 to 355 and the four definition counts
                // from 356 to 359, which puts numResourceBlocks at offset 360.
                DistUnitsCode = reader.ReadByte();
                MaxSpIndexDepth = reader.ReadByte();
                CoordPrecision = reader.ReadByte();
                CoordOriginQuadrant = reader.ReadByte();
                ReflectXAxisCoord = reader.ReadByte();
                ObjLenArraySize = reader.ReadByte();

                numPenDefs = reader.ReadByte();
                numBrushDefs = reader.ReadByte();
                numSymbolDefs = reader.ReadByte();
                numFontDefs = reader.ReadByte();

                numResourceBlocks = reader.ReadInt16();
                UnknownB = reader.ReadBytes(3);

                ProjectionCode = reader.ReadByte();
                DatumCode = reader.ReadByte();
                ProjectionUnitsCode = reader.ReadByte();

                XScale = reader.ReadDouble();
                YScale = reader.ReadDouble();
                X0 = reader.ReadDouble();
                Y0 = reader.ReadDouble();

                int i;
                for (i = 0; i < 6; i++)
                    ProjParms[i] = reader.ReadDouble();

                DatumShiftX = reader.ReadDouble();
                DatumShiftY = reader.ReadDouble();
                DatumShiftZ = reader.ReadDouble();

                for (i = 0; i < 5; i++)
                    DatumParms[i] = reader.ReadDouble();

                // Version 500 and later pad the header out to offset 1024. After the fixed fields
                // the position is 512, so UnknownC takes 1024 - 512 = 512 bytes. For older
                // versions UnknownC stays null and the header ends at 512. The subtraction assumes
                // the reader began at offset 0.
                if (VersionNumber >= 500)
                    UnknownC = reader.ReadBytes(Convert.ToInt32(1024 - reader.BaseStream.Position));
            }

            /// <summary>
            /// Maps a stored integer point into coordinate-system units. The origin quadrant picks
            /// the formula per axis: quadrants 2, 3 and 0 negate X, and quadrants 3, 4 and 0 negate
            /// Y. For example, with X0 = 1000 and XScale = 10, a stored X of 1500 gives (1500 -
            /// 1000) / 10 = 50 in quadrant 1, but -(1500 + 1000) / 10 = -250 in quadrant 3.
            /// </summary>
            public DPoint IntToCoordsys(DPoint pt)
            {
                double x, y;
                // In the negated form the origin is added rather than subtracted before the sign
                // flip, so the two branches are not mirror images of each other.
                if (CoordOriginQuadrant == 2 || CoordOriginQuadrant == 3 || CoordOriginQuadrant == 0)
                    x = -1 * (pt.X + X0) / XScale;
                else
                    x = (pt.X - X0) / XScale;

                // Y follows its own quadrant set, so quadrant 2 flips only X, quadrant 4 flips
                // only Y, and quadrants 3 and 0 flip both.
                if (CoordOriginQuadrant == 3 || CoordOriginQuadrant == 4 || CoordOriginQuadrant == 0)
                    y = -1 * (pt.Y + Y0) / YScale;
                else
                    y = (pt.Y - Y0) / YScale;

                return new DPoint(x, y);
            }
            /// <summary>
            /// Applies the same per-axis rule to a single value, with isX choosing the X or the Y
            /// formula. It must stay in step with the DPoint overload above if either changes.
            /// </summary>
            public double IntToCoordsys(double k, bool isX)
            {
                double x;
                if (isX)
                {
                    if (CoordOriginQuadrant == 2 || CoordOriginQuadrant == 3 || CoordOriginQuadrant == 0)
                        x = -1 * (k + X0) / XScale;
                    else
                        x = (k - X0) / XScale;
                }
                else
                {
                    if (CoordOriginQuadrant == 3 || CoordOriginQuadrant == 4 || CoordOriginQuadrant == 0)
                        x = -1 * (k + Y0) / YScale;
                    else
                        x = (k - Y0) / YScale;
                }
                return x;
            }
        }
#endregion
#region CoordSection
        /// <summary>
        /// Decodes one section header from the concatenated coordinate bytes at dIndex, building
        /// each little-endian integer by hand. The field widths depend on the flags, so the header
        /// is 16 bytes compressed or 24 bytes uncompressed, plus 2 bytes more for the 450 form.
        /// These sizes match the headerSize that CoordSet uses to step from one header to the next.
        /// </summary>
        class CoordSectionHeader
        {
            public int numVertices;
            public int numHoles;
            public int xMin;
            public int yMin;
            public int xMax;
            public int yMax;

            public int coordDataOffset;

            public CoordSectionHeader(byte[] data, int dIndex, bool is450, bool bCompressed, int compOriginX, int compOriginY)
            {
                // a is a running cursor, advanced after each field so that the next field is read
                // at the right place whatever the widths are.
                int a = dIndex;
                if (is450)
                {
                    // A high byte times 256^3 wraps around in C#'s default unchecked integer
                    // arithmetic. A high byte of 0x80 or more therefore yields a negative total,
                    // which makes this the signed 32-bit little-endian value.
                    numVertices = data[a + 3] * 256 * 256 * 256;
                    numVertices += data[a + 2] * 256 * 256;
                    numVertices += data[a + 1] * 256;
                    numVertices += data[a];
                    a += 4;
                }
                else
                {
                    // Without the 450 flag the vertex count is 16 bits and unsigned: bytes 0xFF
                    // 0xFF give 65535.
                    numVertices = data[a + 1] * 256;
                    numVertices += data[a];
                    a += 2;
                }

                // The hole count is read and stored, but ReadObject adds every section as a ring
                // in file order without consulting it.
                numHoles = data[a + 1] * 256;
                numHoles += data[a];
                a += 2;
                // Compressed bounds are 16-bit offsets from the object's compression origin.
                // Because the bytes are combined as plain ints they are unsigned (0 to 65535),
                // unlike the signed shorts that mapReader.ReadInt16 returns. For example, bytes
                // 0x10 0x00 with compOriginX 5000 give xMin 5016.
                if (bCompressed)
                {
                    xMin = data[a + 1] * 256;
                    xMin += data[a];
                    a += 2;
                    xMin += compOriginX;
                    yMin = data[a + 1] * 256;
                    yMin += data[a];
                    a += 2;
                    yMin += compOriginY;
                    xMax = data[a + 1] * 256;
                    xMax += data[a];
                    a += 2;
                    xMax += compOriginX;
                    yMax = data[a + 1] * 256;
                    yMax += data[a];
                    a += 2;
                    yMax += compOriginY;
                }
                else
                {
                    // Uncompressed bounds are full signed 32-bit values, using the same wraparound
                    // as the vertex count.
                    xMin = data[a + 3] * 256 * 256 * 256;
                    xMin += data[a + 2] * 256 * 256;
                    xMin += data[a + 1] * 256;
                    xMin += data[a];
                    a += 4;
                    yMin = data[a + 3] * 256 * 256 * 256;
                    yMin += data[a + 2] * 256 * 256;
                    yMin += data[a + 1] * 256;
                    yMin += data[a];
                    a += 4;
                    xMax = data[a + 3] * 256 * 256 * 256;
                    xMax += data[a + 2] * 256 * 256;
                    xMax += data[a + 1] * 256;
                    xMax += data[a];
                    a += 4;
                    yMax = data[a + 3] * 256 * 256 * 256;
                    yMax += data[a + 2] * 256 * 256;
                    yMax += data[a + 1] * 256;
                    yMax += data[a];
                    a += 4;
                }

                // This offset is always four bytes and is measured from the start of the header
                // area. MoveToDataForSection turns it into an index into the coordinate bytes.
                coordDataOffset = data[a + 3] * 256 * 256 * 256;
                coordDataOffset += data[a + 2] * 256 * 256;
                coordDataOffset += data[a + 1] * 256;
                coordDataOffset += data[a];
                a += 4;
            }
        }
        /// <summary>
        /// Reads the 8-byte header at the start of each coordinate block: a block type byte, an
        /// unused byte, a 16-bit payload length and the absolute offset of the next block in the
        /// chain. CoordSet relies only on numBytes and nextCoordBlock.
        /// </summary>
        class CoordHeader
        {
            private byte blockType;
            private byte unknown;
            public short numBytes;
            public int nextCoordBlock;

            public CoordHeader(BinaryReader reader)
            {
                blockType = reader.ReadByte();
                unknown = reader.ReadByte();
                numBytes = reader.ReadInt16();
                nextCoordBlock = reader.ReadInt32();
            }
        }
        /// <summary>
        /// Collects one object's coordinate bytes across chained blocks into a single array. When
        /// asked, it also splits off and parses the per-section headers. It then serves sequential
        /// little-endian reads from the remaining bytes through the cursor cIndex. Creating it
        /// moves the shared map reader, so callers read every inline field first.
        /// </summary>
        class CoordSet
        {
            /// <summary>
            /// theCoordData is the raw concatenation of the block payloads. theCoords holds only
            /// the vertex bytes, and cIndex is the read position within theCoords.
            /// </summary>
            private byte[] theCoordData;
            private byte[] theCoords;
            private int cIndex;
            private int sHeaderSize;
            private int allHeaderSize;

            /// <summary>
            /// Stays null when bSectionHeaders is false. Only the header-based callers index it.
            /// </summary>
            public CoordSectionHeader[] theHeaders;

            /// <summary>
            /// The caller passes coordDataSize with the top bit already masked off, and one section
            /// for simple polylines. The three flags choose whether headers are present, the 450
            /// vertex-count width and 16-bit versus 32-bit coordinates.
            /// </summary>
            public CoordSet(BinaryReader reader, int coordPtr, uint coordDataSize, int numSections, bool bSectionHeaders, bool is450, bool bCompCoords, int compOriginX, int compOriginY)
            {
                int blkStart, numBytes, nextBlk;
                byte[] temp;

                // Per-section header size: 6 + 2 = 8, plus 2 for the 450 form, plus 8 compressed
                // or 16 uncompressed. This gives 16, 18, 24 or 26, matching the bytes
                // CoordSectionHeader consumes in each case.
                int headerSize = 6;                       // num vertices and num holes
                headerSize += 2;            // num holes
                if (is450)
                    headerSize += 2;        // extra bytes for 450
                headerSize += bCompCoords ? 8 : 16;

                allHeaderSize = numSections * headerSize;

                // Blocks sit on 512-byte boundaries, so the block header is found by rounding the
                // pointer down. For example, coordPtr 1300 has remainder 276, so blkStart is 1024.
                if (coordPtr % 512 != 0)
                    blkStart = coordPtr - (coordPtr % 512);
                else
                    blkStart = coordPtr;

                // The block header is read first and the stream then moves back to coordPtr,
                // because the data may start partway into the block.
                reader.BaseStream.Seek(blkStart, SeekOrigin.Begin);
                CoordHeader cHeader = new CoordHeader(reader);

                reader.BaseStream.Seek(coordPtr, SeekOrigin.Begin);
                // numBytes counts the payload after the 8-byte header. When the data starts later
                // in the block, the bytes skipped are subtracted. With blkStart 1024, coordPtr
                // 1300 and a header count of 400, 400 - (276 - 8) = 132 bytes are read here. A
                // pointer at or within 8 bytes of the block start reads the full count.
                if (coordPtr - blkStart > 8)
                    numBytes = cHeader.numBytes - (coordPtr - blkStart - 8);
                else
                    numBytes = cHeader.numBytes;

                theCoordData = reader.ReadBytes(numBytes);
                nextBlk = numBytes;
                // Follows nextCoordBlock until at least coordDataSize bytes are collected. Each
                // block is appended by allocating a larger array and copying, so the final array
                // can hold bytes past coordDataSize from the last block.
                while (nextBlk < coordDataSize)
                {
                    reader.BaseStream.Seek(cHeader.nextCoordBlock, SeekOrigin.Begin);
                    cHeader = new CoordHeader(reader);
                    // A zero or negative block length, or total data that would exceed the whole
                    // file's length, stops the loop with an exception instead of allocating or
                    // looping without bound.
                    if (cHeader.numBytes <= 0 || (long)theCoordData.Length + cHeader.numBytes > reader.BaseStream.Length)
                        throw new InvalidDataException("Invalid coordinate block.");
                    temp = theCoordData;
                    theCoordData = new byte[temp.Length + cHeader.numBytes];
                    temp.CopyTo(theCoordData, 0);
                    reader.ReadBytes(cHeader.numBytes).CopyTo(theCoordData, temp.Length);
                    temp = null;
                    nextBlk += cHeader.numBytes;
                }

                // With section headers, the first numSections * headerSize bytes of the collected
                // data are the headers and the rest are vertices.
                if (bSectionHeaders)
                {
                    sHeaderSize = 2;            // num vertices and num holes
                    if (is450)
                        sHeaderSize += 2;   // extra bytes for 450
                    sHeaderSize += 2;           // num holes
                    sHeaderSize += 16;          // xmin,ymin,xmax,ymax
                    sHeaderSize += 4;           // coordinate offsets

                    int totalVertices = 0;
                    // Header i is parsed at byte i * headerSize, so the headers must lie back to
                    // back at the start of the data. totalVertices is summed here, but nothing
                    // below reads it.
                    theHeaders = new CoordSectionHeader[numSections];
                    for (int i = 0; i < numSections; i++)
                    {
                        theHeaders[i] = new CoordSectionHeader(theCoordData, i * headerSize, is450, bCompCoords, compOriginX, compOriginY);
                        totalVertices += theHeaders[i].numVertices;
                    }

                    // Checked before copying, so a chain that ended short of the declared size
                    // throws instead of reading past the end of the array.
                    if (coordDataSize > theCoordData.Length)
                        throw new InvalidDataException("Invalid coordinate data size.");

                    // The vertex bytes are the declared size minus all the headers. For example,
                    // two 24-byte headers and coordDataSize 248 leave 200 bytes.
                    int s = Convert.ToInt32(coordDataSize - (headerSize * numSections));
                    theCoords = new byte[s];

                    int x = 0;
                    // Copies bytes headerSize * numSections up to coordDataSize - 1 into theCoords
                    // in order, leaving out any trailing bytes from the last block.
                    for (int i = headerSize * numSections; i < coordDataSize; i++)
                        theCoords[x++] = (byte)theCoordData[i];
                }
                else
                    theCoords = theCoordData;

                // Reads start from the first vertex byte. Header-based callers then reposition the
                // cursor with MoveToDataForSection.
                cIndex = 0;
            }

            /// <summary>
            /// Moves the cursor to a section's first vertex. It must be called before reading each
            /// section, because sections are not assumed to follow one another in theCoords.
            /// </summary>
            public void MoveToDataForSection(int section, bool bCompressed, bool is450)
            {
                // The section offset counts the header area, so that area is subtracted, at 26
                // bytes per section for the 450 form and 24 otherwise. For example, with 2
                // uncompressed sections, an offset of 248 becomes 248 - 48 = 200. In the
                // compressed case the result is then halved.
                cIndex = theHeaders[section].coordDataOffset - ((is450 ? 26 : 24) * theHeaders.Length);
                if (bCompressed)
                    cIndex /= 2;
            }

            /// <summary>
            /// Assembles a signed little-endian Int32 from theCoords at cIndex and advances by 4.
            /// Reading past the end throws IndexOutOfRangeException.
            /// </summary>
            public int ReadInt32()
            {
                int k = theCoords[cIndex + 3] * 256 * 256 * 256;
                k += theCoords[cIndex + 2] * 256 * 256;
                k += theCoords[cIndex + 1] * 256;
                k += theCoords[cIndex];
                cIndex += 4;

                return k;
            }
            /// <summary>
            /// Returns a signed little-endian Int16 and advances by 2. The high byte is scaled and
            /// cast unchecked, so bytes 0x10 0xFF give (short)65280 = -256, then -256 + 16 = -240.
            /// </summary>
            public short ReadInt16()
            {
                short k = unchecked((short)(theCoords[cIndex + 1] * 256));
                k += Convert.ToInt16(theCoords[cIndex]);
                cIndex += 2;

                return k;
            }
            /// <summary>
            /// Returns the same two bytes as an unsigned value, so bytes 0x10 0xFF give 65296.
            /// </summary>
            public ushort ReadUInt16()
            {
                ushort k = Convert.ToUInt16(theCoords[cIndex + 1] * 256);
                k += theCoords[cIndex];
                cIndex += 2;

                return k;
            }
        }
#endregion
#region ResourceChain
        /// <summary>
        /// Decodes an 11-byte pen record, advancing the caller's shared index through ref: a type
        /// byte, a 4-byte reference count, then width, dash pattern, an extra byte and RGB.
        /// </summary>
        class LineResource
        {
            byte mResID;
            int mRefCount;

            LineStyle mStyle;

            public LineResource(byte[] resourceData, ref int index)
            {
                // This first byte is the same type byte that ResourceChain switches on, so mResID
                // always holds 1 for pens.
                mResID = resourceData[index++];
                mRefCount = resourceData[index + 3] * 256 * 256 * 256;
                mRefCount += resourceData[index + 2] * 256 * 256;
                mRefCount += resourceData[index + 1] * 256;
                mRefCount += resourceData[index];
                index += 4;

                byte width = resourceData[index++];
                byte dashPat = resourceData[index++];
                byte extraPat = resourceData[index++];
                byte r = resourceData[index++];
                byte g = resourceData[index++];
                byte b = resourceData[index++];

                // The color has no alpha byte, so Color.FromArgb(r, g, b) makes it fully opaque.
                // The second constructor argument is passed as null and the dash array is set
                // afterwards.
                mStyle = new LineStyle(width, null, System.Drawing.Color.FromArgb(r, g, b));
                SetDashStyle(dashPat);
            }

            public LineStyle LineStyle
            {
                get { return mStyle; }
            }

            /// <summary>
            /// Only the pattern codes listed below change the style, and every other code leaves a
            /// solid line. Pattern 1 sets the width to 0, while the other listed codes set a dash
            /// array of float lengths.
            /// </summary>
            private void SetDashStyle(int pattern)
            {
                switch (pattern)
                {
                    case (1):
                        mStyle.Width = 0;
                        break;
                    case (5):
                        mStyle.DashArray = new ArrayList(new float[] {5,1});
                        break;
                    case (11):
                        mStyle.DashArray = new ArrayList(new float[] {4, 8});
                        break;
                    case (14):
                        mStyle.DashArray = new ArrayList(new float[] {10,5,1,5});
                        break;
                    case (20):
                        mStyle.DashArray = new ArrayList(new float[] {10,5,1,5,1,5});
                        break;
                }
            }
        }
        /// <summary>
        /// Decodes a 13-byte brush record through the shared index: a type byte, a 4-byte reference
        /// count, fill pattern, transparency byte, then foreground and background RGB.
        /// </summary>
        class BrushResource
        {
            byte mResID;
            int mRefCount;

            RegionStyle mStyle;

            public BrushResource(byte[] resourceData, ref int index)
            {
                mResID = resourceData[index++];
                mRefCount = resourceData[index + 3] * 256 * 256 * 256;
                mRefCount += resourceData[index + 2] * 256 * 256;
                mRefCount += resourceData[index + 1] * 256;
                mRefCount += resourceData[index];
                index += 4;

                byte fillPat = resourceData[index++];
                byte transPat = resourceData[index++];
                byte fr = resourceData[index++];
                byte fg = resourceData[index++];
                byte fb = resourceData[index++];
                byte br = resourceData[index++];
                byte bg = resourceData[index++];
                byte bb = resourceData[index++];

                SetStyle(fillPat, transPat, Color.FromArgb(fr, fg, fb), Color.FromArgb(br, bg, bb));
            }

            public RegionStyle RegionStyle
            {
                get { return mStyle; }
            }

            /// <summary>
            /// Chooses between a hatched RegionStyle with both colors and a solid one using only
            /// the foreground color.
            /// </summary>
            private void SetStyle(byte fillPattern, byte transFill, Color fore, Color back)
            {
                bool bHatched = true;
                HatchStyle aHatchStyle = HatchStyle.Cross;

                // A nonzero transparency byte takes precedence. It gives a 5 percent hatch
                // whatever the fill pattern is.
                if (transFill > 0)
                    aHatchStyle = HatchStyle.Percent05;
                else
                {
                    // Patterns 14, 15 and 16 map to 75, 50 and 25 percent hatches. Pattern 2 and
                    // every unlisted code produce a solid fill, so the initial Cross value is
                    // never used.
                    switch (fillPattern)
                    {
                        case (2):
                            bHatched = false;
                            break;
                        case (14):
                            aHatchStyle = HatchStyle.Percent75;
                            break;
                        case (15):
                            aHatchStyle = HatchStyle.Percent50;
                            break;
                        case (16):
                            aHatchStyle = HatchStyle.Percent25;
                            break;
                        default:
                            {
                                bHatched = false;
                                break;
                            }
                    }
                }

                // bHatched is true only when one of the hatch cases above assigned aHatchStyle.
                if (bHatched)
                    mStyle = new RegionStyle(aHatchStyle, fore, back);
                else {
                    mStyle = new RegionStyle(fore);
                }
            }
        }
        /// <summary>
        /// Decodes a 37-byte font record through the shared index: a type byte, a 4-byte reference
        /// count and a 32-byte name field.
        /// </summary>
        class FontResource
        {
            byte mResID;
            int mRefCount;

            string mFontFamily;

            public FontResource(byte[] resourceData, ref int index)
            {
                mResID = resourceData[index++];
                mRefCount = resourceData[index + 3] * 256 * 256 * 256;
                mRefCount += resourceData[index + 2] * 256 * 256;
                mRefCount += resourceData[index + 1] * 256;
                mRefCount += resourceData[index];
                index += 4;

                mFontFamily = "";

                byte c;
                // All 32 bytes are always consumed to keep the index aligned. Zero bytes are
                // skipped rather than ending the name, and each other byte becomes the char with
                // the same code.
                for (int i = 0; i < 32; i++)
                {
                    c = resourceData[index++];
                    if (c > 0)
                        mFontFamily += Convert.ToChar(c);
                }

                // Tries to construct a Font to test the name. If GDI+ rejects the family with
                // ArgumentException, the generic sans-serif family's name is used instead.
                try{
                    Font f = new Font(mFontFamily, 10);
                }
                catch(ArgumentException)
                {
                    mFontFamily = FontFamily.GenericSansSerif.Name;
                }
            }

            public String FontName
            {
                get { return mFontFamily; }
            }
        }
        /// <summary>
        /// Decodes a 13-byte symbol record through the shared index: a type byte, a 4-byte
        /// reference count, a 16-bit symbol number, a 16-bit size, one skipped byte and RGB.
        /// </summary>
        class SymbolResource
        {
            byte mResID;
            int mRefCount;

            PointStyle mStyle;

            public SymbolResource(byte[] resourceData, ref int index)
            {
                mResID = resourceData[index++];
                mRefCount = resourceData[index + 3] * 256 * 256 * 256;
                mRefCount += resourceData[index + 2] * 256 * 256;
                mRefCount += resourceData[index + 1] * 256;
                mRefCount += resourceData[index];
                index += 4;

                byte r, g, b, unknown;
                // Both 16-bit fields are built signed with an unchecked cast, so a stored size of
                // 0xFFFF becomes -1.
                short symID = unchecked((short)(resourceData[index + 1] * 256));
                symID += resourceData[index];
                index += 2;
                short size = unchecked((short)(resourceData[index + 1] * 256));
                size += resourceData[index];
                index += 2;
                unknown = resourceData[index++];
                r = resourceData[index++];
                g = resourceData[index++];
                b = resourceData[index++];

                // The PointStyle gets an empty first argument. Symbol number, size and color come
                // straight from the record.
                mStyle = new PointStyle("", size, symID, Color.FromArgb(r, g, b));
            }

            public PointStyle PointStyle
            {
                get { return mStyle; }
            }
        }
        /// <summary>
        /// Reads the 8-byte header in front of each resource block: an id byte, an unused byte, a
        /// 16-bit payload length and the absolute offset of the next block.
        /// </summary>
        class ResourceHeader
        {
            public byte blockID;
            public byte unused;
            public short numBytes;
            public int nextResourceBlock;

            public ResourceHeader(BinaryReader reader)
            {
                blockID = reader.ReadByte();
                unused = reader.ReadByte();
                numBytes = reader.ReadInt16();
                nextResourceBlock = reader.ReadInt32();
            }
        }
        /// <summary>
        /// Gathers the resource blocks into one byte array and splits it into typed records. The
        /// results sit in four arrays that ReadObject indexes with 1-based indices taken from each
        /// object.
        /// </summary>
        class ResourceChain
        {
            TABReader mOwner;
            ResourceHeader aHeader;
            int numBlocks;
            byte[] resourceData;

            public LineResource[] theLines;
            public BrushResource[] theBrushes;
            public FontResource[] theFonts;
            public SymbolResource[] theSymbols;

            /// <summary>
            /// The reader must already be positioned at the first resource block; Read seeks there
            /// before this runs. The l, b, f and s arguments fix the array sizes.
            /// </summary>
            public ResourceChain(TABReader owner, BinaryReader reader, int l, int b, int f, int s)
            {
                mOwner = owner;

                byte[] temp;
                int lIndex = 0, bIndex = 0, f_Index = 0, s_Index = 0;
                theLines = new LineResource[l];
                theBrushes = new BrushResource[b];
                theFonts = new FontResource[f];
                theSymbols = new SymbolResource[s];

                // The block count comes from the owner's header, so the owner must have parsed
                // fileHeader before building the chain.
                numBlocks = mOwner.fileHeader.numResourceBlocks;

                resourceData = new byte[0];
                // Reads a header, appends its payload to resourceData and seeks to the next block.
                // The seek also runs after the last block and leaves the reader there, which is
                // why Read restores its position afterwards.
                for (int n = 0; n < numBlocks; n++)
                {
                    aHeader = new ResourceHeader(reader);
                    // A negative length, or total data larger than the file, throws instead of
                    // allocating from corrupt input. A zero-length block is accepted and adds
                    // nothing.
                    if (aHeader.numBytes < 0 || (long)resourceData.Length + aHeader.numBytes > reader.BaseStream.Length)
                        throw new InvalidDataException("Invalid resource block.");
                    temp = new byte[resourceData.Length + aHeader.numBytes];
                    resourceData.CopyTo(temp, 0);
                    reader.ReadBytes(aHeader.numBytes).CopyTo(temp, resourceData.Length);
                    resourceData = temp;

                    reader.BaseStream.Seek(aHeader.nextResourceBlock, SeekOrigin.Begin);
                }

                // Records are parsed back to back. Each constructor advances i by its record size
                // through ref: 11 bytes for pens, 13 for brushes, 37 for fonts and 13 for symbols.
                int i = 0;
                while (i < resourceData.Length)
                {
                    // The type byte is read without consuming it, because each constructor reads
                    // it again as its id.
                    switch ((int)resourceData[i])
                    {
                        case (1):
                            theLines[lIndex++] = new LineResource(resourceData, ref i);
                            break;
                        case (2):
                            theBrushes[bIndex++] = new BrushResource(resourceData, ref i);
                            break;
                        case (3):
                            theFonts[f_Index++] = new FontResource(resourceData, ref i);
                            break;
                        case (4):
                            theSymbols[s_Index++] = new SymbolResource(resourceData, ref i);
                            break;
                        // Any other byte, including the zero padding after the last record, ends
                        // parsing. Later bytes are ignored and unfilled array slots stay null.
                        default:
                            i = resourceData.Length;
                            break;
                    }
                }
            }

            public void Dump()
            {
            }
        }
#endregion

#region members

        /// <summary>
        /// mapReader is shared by every parsing step and is repositioned constantly, while
        /// indexReader is only advanced sequentially by Read.
        /// </summary>
        TABHeader fileHeader;
        ResourceChain theResources;
        BinaryReader mapReader;
        BinaryReader indexReader;

        /// <summary>
        /// Decodes one object at mapReader's current position and adds zero, one or several
        /// MapObjects to destLayer. The declared locals are reused across cases, so each case
        /// assigns what it uses before reading it. nVersion is accepted but not consulted.
        /// </summary>
        void ReadObject(short nVersion, MapLayer destLayer)
        {
            int i;
            MapObject theObj = null;
            int nType = 0;
            int nId = 0;

            long fPtr;

            int nData;
            int nXOffset;
            int nYOffset;

            int nTextStrPtr;
            int nTextStrLen;
            int nNumSections;
            int nCoordPtr;
            int extraData;
            string fName;

            byte mapHeight;     // filler/string height
            byte mapChar;		// filler char/mapinfo symbol
            System.Drawing.Color mapColor;

            ushort mapSymbol;

            byte r, g, b;

            uint nSectionCoordDataSize;

            DPoint fromP, toP;

            CoordSet theCoordSet;

            int nAttempts = 0;

            double x1 = 0;
            double y1 = 0;
            double x2 = 0;
            double y2 = 0;
            int coordXOffset, coordYOffset;

            short textJust;

            // The loop body always returns or breaks, so it runs at most once. It only guards the
            // single type-byte read.
            while (mapReader.BaseStream.CanRead)
            {
                nType = Convert.ToInt32(mapReader.ReadByte());
                ++nAttempts;
                // Type 0, or any type above 0x38 (56), is rejected. The reader is stepped back one
                // byte so the type byte is not consumed, and nothing is added.
                if ((nType == 0 || nType > 0x38))
                {
                    mapReader.BaseStream.Seek(mapReader.BaseStream.Position - 1, SeekOrigin.Begin);
                    return;
                }
                else
                    break;
            }

            // Every accepted type has a 32-bit object id straight after the type byte, even those
            // whose cases decode nothing further.
            nId = mapReader.ReadInt32();

            switch (nType)
            {
                // Types 1 and 2 are points: compressed with 16-bit deltas, or uncompressed with
                // absolute 32-bit values. Type 1 has a 2 + 2-byte coordinate body and type 2 a 4 +
                // 4-byte one.
                case (1):
                case (2):
                    {
                        theObj = new MapPoint();
                        ((MapPoint)theObj).ID = nId;
                        if (nType == 1)
                        {
                            // Compressed coordinates are relative to an origin stored 4 bytes into
                            // the current 512-byte block. For an object at 2600 the block starts
                            // at 2560, so the X and Y origins are read from 2564 and 2568, and the
                            // reader then returns to 2600.
                            fPtr = mapReader.BaseStream.Position;

                            //calculate offset for coord pointer; coords are compressed.
                            mapReader.BaseStream.Seek((fPtr - (fPtr % 512)) + 4, SeekOrigin.Begin);
                            coordXOffset = mapReader.ReadInt32();
                            coordYOffset = mapReader.ReadInt32();

                            mapReader.BaseStream.Seek(fPtr, SeekOrigin.Begin);

                            // The 16-bit deltas are signed, so a delta of 0xFFFF moves the point
                            // one unit below the origin.
                            nData = ReflectCoord(coordXOffset + mapReader.ReadInt16());
                            nYOffset = coordYOffset + mapReader.ReadInt16();
                        }
                        else
                        {
                            nData = ReflectCoord(mapReader.ReadInt32());
                            nYOffset = mapReader.ReadInt32();
                        }
                        ((MapPoint)theObj).Point = fileHeader.IntToCoordsys(new DPoint(Convert.ToDouble(nData), Convert.ToDouble(nYOffset)));

                        // Style indices are 1-based. Zero, or an index beyond the number of symbol
                        // definitions, leaves the point's default style untouched.
                        byte symbol = mapReader.ReadByte();
                        if (symbol > 0 && symbol <= theResources.theSymbols.Length)
                        {
                            ((MapPoint)theObj).Style = theResources.theSymbols[symbol - 1].PointStyle;
                        }

                        destLayer.Add(theObj);
                        break;
                    }

                // These types decode nothing beyond the type and id and add nothing. The reader is
                // left mid-object, which is harmless because Read seeks to each object's offset
                // itself.
                case (3):
                    {
                        break;
                    }
                // Types 4 and 5 are two-point lines. The origin lookup and the compressed and
                // uncompressed widths follow the same pattern as the point types.
                case (4):
                case (5):
                    {
                        theObj = new MapLine();
                        ((MapLine)theObj).ID = nId;
                        if (nType == 4)
                        {
                            fPtr = mapReader.BaseStream.Position;

                            mapReader.BaseStream.Seek((fPtr - (fPtr % 512)) + 4, SeekOrigin.Begin);
                            coordXOffset = mapReader.ReadInt32();
                            coordYOffset = mapReader.ReadInt32();

                            mapReader.BaseStream.Seek(fPtr, SeekOrigin.Begin);

                            nData = ReflectCoord(coordXOffset + mapReader.ReadInt16());
                            nYOffset = coordYOffset + mapReader.ReadInt16();
                            nXOffset = ReflectCoord(coordXOffset + mapReader.ReadInt16());
                            extraData = coordYOffset + mapReader.ReadInt16();
                        }
                        else
                        {
                            nData = ReflectCoord(mapReader.ReadInt32());
                            nYOffset = mapReader.ReadInt32();
                            nXOffset = ReflectCoord(mapReader.ReadInt32());
                            extraData = mapReader.ReadInt32();
                        }
                        ((MapLine)theObj).Points.Add(fileHeader.IntToCoordsys(new DPoint(Convert.ToDouble(nData), Convert.ToDouble(nYOffset))));
                        ((MapLine)theObj).Points.Add(fileHeader.IntToCoordsys(new DPoint(Convert.ToDouble(nXOffset), Convert.ToDouble(extraData))));

                        // The pen index is read after the coordinates because that is its place in
                        // the object record.
                        byte penIndex = mapReader.ReadByte();
                        if (penIndex > 0 && penIndex <= theResources.theLines.Length)
                        {
                            ((MapLine)theObj).Style = theResources.theLines[penIndex - 1].LineStyle;
                        }

                        destLayer.Add(theObj);
                        break;
                    }
                case (6):
                    {
                        break;
                    }
                // Types 7 and 8 are polylines whose vertices live in coordinate blocks at
                // nCoordPtr. The inline fields are a label point, the origin (compressed only) and
                // a bounding box.
                case (7):
                case (8):
                    {
                        theObj = new MapLine();
                        ((MapLine)theObj).ID = nId;

                        nCoordPtr = mapReader.ReadInt32();
                        // The top bit of the size is masked off, so a stored 0x80000028 means 40
                        // bytes of coordinate data.
                        nSectionCoordDataSize = mapReader.ReadUInt32() & 0x7fffffff;

                        // Here the origin is read inline after the label point instead of from the
                        // block header. The label delta is added to it, and the box corners are
                        // deltas from it.
                        if (nType == 7)
                        {
                            fromP.X = ReflectCoord(mapReader.ReadInt16());
                            fromP.Y = mapReader.ReadInt16();

                            coordXOffset = mapReader.ReadInt32();
                            coordYOffset = mapReader.ReadInt32();

                            fromP.X += ReflectCoord(coordXOffset);
                            fromP.Y += coordYOffset;

                            x1 = ReflectCoord(mapReader.ReadInt16() + coordXOffset);
                            y1 = mapReader.ReadInt16() + coordYOffset;
                            x2 = ReflectCoord(mapReader.ReadInt16() + coordXOffset);
                            y2 = mapReader.ReadInt16() + coordYOffset;
                        }
                        else
                        {
                            fromP.X = ReflectCoord(mapReader.ReadInt32());
                            fromP.Y = mapReader.ReadInt32();
                            x1 = ReflectCoord(mapReader.ReadInt32());
                            y1 = mapReader.ReadInt32();
                            x2 = ReflectCoord(mapReader.ReadInt32());
                            y2 = mapReader.ReadInt32();
                            // For uncompressed lines these offsets are half the box extent. For
                            // example, a box from 100 to 300 in X gives 100. The vertex loop below
                            // reads absolute values and does not add them.
                            coordXOffset = (Convert.ToInt32(x2) - Convert.ToInt32(x1)) / 2;
                            coordYOffset = (Convert.ToInt32(y2) - Convert.ToInt32(y1)) / 2;
                        }

                        // The line index must be read before CoordSet is built, because building
                        // it seeks mapReader away from the record.
                        byte lineIndex = mapReader.ReadByte();
                        if (lineIndex > 0 && lineIndex <= theResources.theLines.Length)
                        {
                            ((MapLine)theObj).Style = theResources.theLines[lineIndex - 1].LineStyle;
                        }

                        // Simple polylines have no section headers and are treated as a single
                        // section. Only type 7 passes the inline origin to CoordSet.
                        if (nType == 7)
                        {
                            theCoordSet = new CoordSet(mapReader, nCoordPtr, nSectionCoordDataSize, 1,
                                false, false, true, coordXOffset, coordYOffset);
                        }
                        else
                        {
                            theCoordSet = new CoordSet(mapReader, nCoordPtr, nSectionCoordDataSize, 1,
                                false, false, false, 0, 0);
                        }

                        // The vertex count is derived from the byte size: 4 bytes per vertex
                        // compressed, 8 uncompressed. For example, 40 compressed bytes give 10
                        // vertices. A size that is not a multiple drops the remainder.
                        for (int n = 0; n < nSectionCoordDataSize / (nType == 7 ? 4 : 8); n++)
                        {
                            if (nType == 7)
                            {
                                nData = ReflectCoord(coordXOffset + theCoordSet.ReadInt16());
                                nYOffset = coordYOffset + theCoordSet.ReadInt16();
                            }
                            else
                            {
                                nData = ReflectCoord(theCoordSet.ReadInt32());
                                nYOffset = theCoordSet.ReadInt32();
                            }
                            ((MapLine)theObj).Points.Add(fileHeader.IntToCoordsys(new DPoint(Convert.ToDouble(nData), Convert.ToDouble(nYOffset))));
                        }
                        destLayer.Add(theObj);
                        break;
                    }
                case (9):
                    {
                        break;
                    }
                // Types 10 and 11 are arcs. The first two 16-bit values are angles in tenths of a
                // degree, so 900 becomes 90. Both branches of the first check read them the same
                // way.
                case (10):
                case (11):
                    {
                        if (fileHeader.CoordOriginQuadrant == 1 || fileHeader.CoordOriginQuadrant == 3 || fileHeader.CoordOriginQuadrant == 0)
                        {
                            fromP.X = Convert.ToDouble(mapReader.ReadInt16()) / 10d;
                            fromP.Y = Convert.ToDouble(mapReader.ReadInt16()) / 10d;
                        }
                        else
                        {
                            fromP.X = Convert.ToDouble(mapReader.ReadInt16()) / 10d;
                            fromP.Y = Convert.ToDouble(mapReader.ReadInt16()) / 10d;
                        }

                        // Quadrants 2, 3 and 0 mirror each angle about 180, using 540 - a above
                        // 180 to stay in range. For example, 30 becomes 150 and 200 becomes 340.
                        if (fileHeader.CoordOriginQuadrant == 2 || fileHeader.CoordOriginQuadrant == 3 || fileHeader.CoordOriginQuadrant == 0)
                        {
                            if (fromP.X <= 180)
                                fromP.X = 180 - fromP.X;
                            else
                                fromP.X = 540 - fromP.X;
                            if (fromP.Y <= 180)
                                fromP.Y = 180 - fromP.Y;
                            else
                                fromP.Y = 540 - fromP.Y;
                        }
                        // Quadrants 3, 4 and 0 then take 360 - a. In quadrant 3 an angle of 30
                        // therefore becomes 150 after the first step and 210 after this one.
                        if (fileHeader.CoordOriginQuadrant == 3 || fileHeader.CoordOriginQuadrant == 4 || fileHeader.CoordOriginQuadrant == 0)
                        {
                            fromP.X = 360 - fromP.X;
                            fromP.Y = 360 - fromP.Y;
                        }

                        // Only the bounding box of the arc's ellipse is taken from these four
                        // values. The angles above supply the start and the end.
                        if (nType == 10)
                        {
                            fPtr = mapReader.BaseStream.Position;
                            mapReader.BaseStream.Seek((fPtr - (fPtr % 512)) + 4, SeekOrigin.Begin);
                            coordXOffset = mapReader.ReadInt32();
                            coordYOffset = mapReader.ReadInt32();
                            mapReader.BaseStream.Seek(fPtr, SeekOrigin.Begin);

                            nData = ReflectCoord(coordXOffset + mapReader.ReadInt16());
                            nYOffset = coordYOffset + mapReader.ReadInt16();
                            x1 = ReflectCoord(coordXOffset + mapReader.ReadInt16());
                            y1 = coordYOffset + mapReader.ReadInt16();
                        }
                        else
                        {
                            coordXOffset = 0; coordYOffset = 0;
                            nData = ReflectCoord(mapReader.ReadInt32());
                            nYOffset = mapReader.ReadInt32();
                            x1 = ReflectCoord(mapReader.ReadInt32());
                            y1 = mapReader.ReadInt32();
                        }

                        // fromP.X is passed as the start angle and fromP.Y as the end angle. The
                        // helper returns a MapLine, which is later cast to MapLine for its style
                        // and id.
                        theObj = ArcToGeoLineString(Convert.ToDouble(nData), Convert.ToDouble(nYOffset), Convert.ToDouble(x1), Convert.ToDouble(y1), Convert.ToSingle(fromP.X), Convert.ToSingle(fromP.Y));

                        // A second set of four values is skipped to reach the pen index: 16-bit
                        // values for type 10, 32-bit for type 11.
                        if (nType == 10)
                        {
                            mapReader.ReadInt16();
                            mapReader.ReadInt16();
                            mapReader.ReadInt16();
                            mapReader.ReadInt16();
                        }
                        else
                        {
                            mapReader.ReadInt32();
                            mapReader.ReadInt32();
                            mapReader.ReadInt32();
                            mapReader.ReadInt32();
                        }

                        byte penIndex = mapReader.ReadByte();
                        if (penIndex > 0 && penIndex <= theResources.theLines.Length)
                        {
                            ((MapLine)theObj).Style = theResources.theLines[penIndex - 1].LineStyle;
                        }

                        ((MapLine)theObj).ID = nId;
                        destLayer.Add(theObj);
                        break;
                    }
                case (12):
                    {
                        break;
                    }
                case (15):
                    {
                        break;
                    }
                // Types 16 and 17 are text. The record holds a pointer to and length of the string
                // stored elsewhere in the map file, styling fields, a box and a font index.
                case (16):
                case (17):
                    {
                        theObj = new MapText();
                        ((MapText)theObj).ID = nId;

                        nTextStrPtr = mapReader.ReadInt32();
                        nTextStrLen = mapReader.ReadInt16();
                        textJust = mapReader.ReadInt16();    // unknown short - 0 left 1 center 2 right
                        ((MapText)theObj).Rotation = Convert.ToSingle(mapReader.ReadInt16() / 10);
                        // The rotation above uses integer division before conversion, so a stored
                        // 455 yields 45 degrees.
                        mapReader.ReadInt16();      // text size or something
                        r = mapReader.ReadByte();
                        g = mapReader.ReadByte();
                        b = mapReader.ReadByte();

                        mapReader.ReadByte();       // text options
                        mapReader.ReadByte();       // 2 unknowns
                        mapReader.ReadByte();

                        // The compressed height is the third 16-bit value. Dividing by YScale puts
                        // it in the same units IntToCoordsys produces. For example, 200 with
                        // YScale 10 gives 20.
                        if (nType == 16)
                        {
                            fPtr = mapReader.BaseStream.Position;
                            mapReader.BaseStream.Seek((fPtr - (fPtr % 512)) + 4, SeekOrigin.Begin);
                            coordXOffset = mapReader.ReadInt32();
                            coordYOffset = mapReader.ReadInt32();
                            mapReader.BaseStream.Seek(fPtr, SeekOrigin.Begin);

                            mapReader.ReadInt16();		//bbox x1
                            mapReader.ReadInt16();		//bbox y1
                            ((MapText)theObj).Height = Convert.ToSingle(mapReader.ReadInt16() / fileHeader.YScale);
                        }
                        else
                        {
                            coordXOffset = 0; coordYOffset = 0;
                            mapReader.ReadInt32();
                            mapReader.ReadInt32();

                            ((MapText)theObj).Height = Convert.ToSingle(mapReader.ReadInt32() / fileHeader.YScale);
                        }

                        // The font index is 1-based. Zero or out of range falls back to a fixed
                        // default family name.
                        byte lineIndex = mapReader.ReadByte();
                        if (lineIndex > 0 && lineIndex <= theResources.theFonts.Length)
                        {
                            fName = theResources.theFonts[lineIndex - 1].FontName;
                        }
                        else
                        {
                            fName = "Arial";
                        }

                        // These are the text box corners. The bb rectangle is built in both
                        // branches but not stored.
                        if (nType == 16)
                        {
                            nData = ReflectCoord(coordXOffset + mapReader.ReadInt16());
                            nYOffset = coordYOffset + mapReader.ReadInt16();
                            nXOffset = ReflectCoord(coordXOffset + mapReader.ReadInt16());
                            extraData = coordYOffset + mapReader.ReadInt16();

                            toP = this.fileHeader.IntToCoordsys(new DPoint(Convert.ToDouble(nXOffset), Convert.ToDouble(extraData)));
                            fromP = this.fileHeader.IntToCoordsys(new DPoint(Convert.ToDouble(nData), Convert.ToDouble(nYOffset)));
                            DRectangle bb = new DRectangle(fromP, toP);
                        }
                        else
                        {
                            nData = ReflectCoord(mapReader.ReadInt32());
                            nYOffset = mapReader.ReadInt32();
                            nXOffset = ReflectCoord(mapReader.ReadInt32());
                            extraData = mapReader.ReadInt32();

                            toP = this.fileHeader.IntToCoordsys(new DPoint(Convert.ToDouble(nXOffset), Convert.ToDouble(extraData)));
                            fromP = this.fileHeader.IntToCoordsys(new DPoint(Convert.ToDouble(nData), Convert.ToDouble(nYOffset)));
                            DRectangle bb = new DRectangle(fromP, toP);
                        }

                        ((MapText)theObj).Point = fileHeader.IntToCoordsys(new DPoint(Convert.ToDouble(nData), Convert.ToDouble(nYOffset + (2 * ((MapText)theObj).Height / 2))));
                        ((MapText)theObj).Position = TextPosition.BottomLeft;

                        mapColor = Color.FromArgb(r, g, b);
                        // The anchor above uses 2 * Height / 2, which equals Height, added to the
                        // stored Y before conversion. The reader then skips one more byte.
                        mapReader.ReadByte();		// string terminator

                        // The string lives at an absolute offset, so the reader jumps there last,
                        // after every inline field has been consumed.
                        mapReader.BaseStream.Seek(nTextStrPtr, SeekOrigin.Begin);

                        // mapReader uses ASCIIEncoding, so each byte above 127 decodes to '?'.
                        // TextStyle then gets Convert.ToInt32 of the height, which rounds to the
                        // nearest integer.
                        char[] chars = mapReader.ReadChars(nTextStrLen);
                        ((MapText)theObj).Text = new string(chars);
                        ((MapText)theObj).Style = new TextStyle(fName, Convert.ToInt32(((MapText)theObj).Height), mapColor);

                        destLayer.Add(theObj);
                        break;
                    }
                case (18):
                    {
                        break;
                    }
                // Types 19 and 20 are rectangles. They are read as two opposite corners and turned
                // into a five-point ring closed on its first point.
                case (19):
                case (20):
                    {
                        theObj = new MapPolygon();
                        ((MapPolygon)theObj).ID = nId;
                        if (nType == 19)
                        {
                            fPtr = mapReader.BaseStream.Position;
                            mapReader.BaseStream.Seek((fPtr - (fPtr % 512)) + 4, SeekOrigin.Begin);
                            coordXOffset = mapReader.ReadInt32();
                            coordYOffset = mapReader.ReadInt32();
                            mapReader.BaseStream.Seek(fPtr, SeekOrigin.Begin);

                            nData = ReflectCoord(coordXOffset + mapReader.ReadInt16());
                            nYOffset = coordYOffset + mapReader.ReadInt16();
                            nXOffset = ReflectCoord(coordXOffset + mapReader.ReadInt16());
                            extraData = coordYOffset + mapReader.ReadInt16();
                        }
                        else
                        {
                            nData = ReflectCoord(mapReader.ReadInt32());
                            nYOffset = mapReader.ReadInt32();
                            nXOffset = ReflectCoord(mapReader.ReadInt32());
                            extraData = mapReader.ReadInt32();
                        }

                        byte penIndex = mapReader.ReadByte();
                        if (penIndex > 0 && penIndex <= theResources.theLines.Length)
                        {
                            ((MapPolygon)theObj).LineStyle = theResources.theLines[penIndex - 1].LineStyle;
                        }
                        byte brushIndex = mapReader.ReadByte();
                        if (brushIndex > 0 && brushIndex <= theResources.theBrushes.Length)
                        {
                            ((MapPolygon)theObj).RegionStyle = theResources.theBrushes[brushIndex - 1].RegionStyle;
                        }

                        // The ring goes (x1,y1), (x2,y1), (x2,y2), (x1,y2), (x1,y1). Each corner
                        // is converted with IntToCoordsys, so the quadrant rules apply per point.
                        DPointCollection aCoordArray = new DPointCollection(5);

                        aCoordArray.Add(fileHeader.IntToCoordsys(new DPoint(Convert.ToDouble(nData), Convert.ToDouble(nYOffset))));
                        aCoordArray.Add(fileHeader.IntToCoordsys(new DPoint(Convert.ToDouble(nXOffset), Convert.ToDouble(nYOffset))));
                        aCoordArray.Add(fileHeader.IntToCoordsys(new DPoint(Convert.ToDouble(nXOffset), Convert.ToDouble(extraData))));
                        aCoordArray.Add(fileHeader.IntToCoordsys(new DPoint(Convert.ToDouble(nData), Convert.ToDouble(extraData))));
                        aCoordArray.Add(fileHeader.IntToCoordsys(new DPoint(Convert.ToDouble(nData), Convert.ToDouble(nYOffset))));

                        ((MapPolygon)theObj).Rings.Add(aCoordArray);
                        destLayer.Add(theObj);
                        break;
                    }
                case (21):
                    {
                        break;
                    }
                case (22):
                    {
                        break;
                    }
                case (23):
                    {
                        break;
                    }
                case (24):
                    {
                        break;
                    }
                // Types 25 and 26 are ellipses given by their bounding box. EllipseToGeoPolygon
                // converts the box into one polygon ring.
                case (25):
                case (26):
                    {
                        if (nType == 25)
                        {
                            fPtr = mapReader.BaseStream.Position;
                            mapReader.BaseStream.Seek((fPtr - (fPtr % 512)) + 4, SeekOrigin.Begin);
                            coordXOffset = mapReader.ReadInt32();
                            coordYOffset = mapReader.ReadInt32();
                            mapReader.BaseStream.Seek(fPtr, SeekOrigin.Begin);

                            nData = ReflectCoord(coordXOffset + mapReader.ReadInt16());
                            nYOffset = coordYOffset + mapReader.ReadInt16();
                            nXOffset = ReflectCoord(coordXOffset + mapReader.ReadInt16());
                            extraData = coordYOffset + mapReader.ReadInt16();
                        }
                        else
                        {
                            nData = ReflectCoord(mapReader.ReadInt32());
                            nYOffset = mapReader.ReadInt32();
                            nXOffset = ReflectCoord(mapReader.ReadInt32());
                            extraData = mapReader.ReadInt32();
                        }
                        theObj = EllipseToGeoPolygon(Convert.ToDouble(nData), Convert.ToDouble(nYOffset), Convert.ToDouble(nXOffset), Convert.ToDouble(extraData));

                        byte penIndex = mapReader.ReadByte();
                        if (penIndex > 0 && penIndex <= theResources.theLines.Length)
                        {
                            ((MapPolygon)theObj).LineStyle = theResources.theLines[penIndex - 1].LineStyle;
                        }
                        byte brushIndex = mapReader.ReadByte();
                        if (brushIndex > 0 && brushIndex <= theResources.theBrushes.Length)
                        {
                            ((MapPolygon)theObj).RegionStyle = theResources.theBrushes[brushIndex - 1].RegionStyle;
                        }
                        ((MapPolygon)theObj).ID = nId;

                        destLayer.Add(theObj);
                        break;
                    }
                // The remaining types go through a second switch. Types with no case here produce
                // nothing.
                default:
                    {
                        switch (nType)
                        {
                            // Regions: 13 and 46 are compressed, and 46 and 47 use 4-byte vertex
                            // counts. Each section becomes one ring of a single MapPolygon.
                            case (13): //region
                            case (14):
                            case (46):
                            case (47):
                                {
                                    theObj = new MapPolygon();
                                    ((MapPolygon)theObj).ID = nId;

                                    nCoordPtr = mapReader.ReadInt32();
                                    // The same top-bit mask as for polylines applies. The section
                                    // count is a signed 16-bit value, so a negative count yields
                                    // no rings.
                                    nSectionCoordDataSize = mapReader.ReadUInt32() & 0x7fffffff;
                                    nNumSections = mapReader.ReadInt16();

                                    // For compressed regions the origin is read inline, and four
                                    // 16-bit box values are skipped. Uncompressed regions use zero
                                    // offsets and skip four 32-bit values.
                                    if (nType == 13 || nType == 46)
                                    {
                                        fromP.X = ReflectCoord(mapReader.ReadInt16());
                                        fromP.Y = mapReader.ReadInt16();

                                        coordXOffset = mapReader.ReadInt32();
                                        coordYOffset = mapReader.ReadInt32();

                                        mapReader.ReadInt16();
                                        mapReader.ReadInt16();
                                        mapReader.ReadInt16();
                                        mapReader.ReadInt16();
                                    }
                                    else
                                    {
                                        fromP.X = ReflectCoord(mapReader.ReadInt32());
                                        fromP.Y = mapReader.ReadInt32();
                                        coordXOffset = 0;
                                        coordYOffset = 0;

                                        mapReader.ReadInt32();
                                        mapReader.ReadInt32();
                                        mapReader.ReadInt32();
                                        mapReader.ReadInt32();
                                    }

                                    byte penIndex = mapReader.ReadByte();
                                    if (penIndex > 0 && penIndex <= theResources.theLines.Length)
                                    {
                                        ((MapPolygon)theObj).LineStyle = theResources.theLines[penIndex - 1].LineStyle;
                                    }
                                    // Pen and brush indices both come before the coordinates. They
                                    // must be read before CoordSet moves the reader away.
                                    byte brushIndex = mapReader.ReadByte();
                                    if (brushIndex > 0 && brushIndex <= theResources.theBrushes.Length)
                                    {
                                        ((MapPolygon)theObj).RegionStyle = theResources.theBrushes[brushIndex - 1].RegionStyle;
                                    }

                                    // The CoordSet arguments after the section count are, in
                                    // order: headers present (always true here), the 450 form,
                                    // compression, and origin X and Y.
                                    if (nType == 13)
                                    {
                                        theCoordSet = new CoordSet(mapReader, nCoordPtr, nSectionCoordDataSize, nNumSections,
                                            true, false, true, coordXOffset, coordYOffset);
                                    }
                                    else if (nType == 14)
                                    {
                                        theCoordSet = new CoordSet(mapReader, nCoordPtr, nSectionCoordDataSize, nNumSections,
                                            true, false, false, coordXOffset, coordYOffset);
                                    }
                                    else if (nType == 46)
                                    {
                                        theCoordSet = new CoordSet(mapReader, nCoordPtr, nSectionCoordDataSize, nNumSections,
                                            true, true, true, coordXOffset, coordYOffset);
                                    }
                                    else
                                    {
                                        theCoordSet = new CoordSet(mapReader, nCoordPtr, nSectionCoordDataSize, nNumSections,
                                            true, true, false, coordXOffset, coordYOffset);
                                    }

                                    // numHoles is not consulted. Every section is added as a ring
                                    // in file order, with capacity set from its header's vertex
                                    // count.
                                    for (int section = 0; section < nNumSections; section++)
                                    {
                                        DPointCollection aCoordArray = new DPointCollection(theCoordSet.theHeaders[section].numVertices);
                                        // The cursor must be repositioned for each section. The
                                        // flags mirror the CoordSet construction: compressed for
                                        // 13 and 46, and the 450 form for 46 and 47.
                                        theCoordSet.MoveToDataForSection(section, nType == 13 || nType == 46, nType == 46 || nType == 47);
                                        for (i = 0; i < theCoordSet.theHeaders[section].numVertices; i++)
                                        {
                                            if (nType == 13 || nType == 46)
                                            {
                                                nData = ReflectCoord(theCoordSet.ReadInt16() + coordXOffset);
                                                nYOffset = theCoordSet.ReadInt16() + coordYOffset;
                                            }
                                            else
                                            {
                                                nData = ReflectCoord(theCoordSet.ReadInt32());
                                                nYOffset = theCoordSet.ReadInt32();
                                            }
                                            aCoordArray.Add(fileHeader.IntToCoordsys(new DPoint(Convert.ToDouble(nData), Convert.ToDouble(nYOffset))));
                                        }
                                        ((MapPolygon)theObj).Rings.Add(aCoordArray);
                                    }

                                    destLayer.Add(theObj);
                                    break;
                                }

                            // Multi-section polylines: 37 is compressed and 38 uncompressed. Each
                            // section is added to the layer as its own MapLine, sharing the same
                            // id and pen style.
                            case (37): //pline
                            case (38):
                                {
                                    //polyline
                                    int polylineID = nId;
                                    LineStyle polylineStyle = null;

                                    nCoordPtr = mapReader.ReadInt32();
                                    nSectionCoordDataSize = mapReader.ReadUInt32() & 0x7fffffff;
                                    // The section count is signed 16-bit. A count of zero or less
                                    // adds nothing to the layer but still builds the CoordSet,
                                    // which moves the reader.
                                    nNumSections = mapReader.ReadInt16();

                                    if (nType == 37)		// 037 / compressed Pline Multiple
                                    {
                                        fromP.X = ReflectCoord(mapReader.ReadInt16());	// 16 bits
                                        fromP.Y = mapReader.ReadInt16();

                                        coordXOffset = mapReader.ReadInt32();			// 32 bits
                                        coordYOffset = mapReader.ReadInt32();

                                        fromP.X += ReflectCoord(coordXOffset);
                                        fromP.Y += coordYOffset;

                                        mapReader.ReadInt16();		// 4 unknown shorts.
                                        mapReader.ReadInt16();
                                        mapReader.ReadInt16();
                                        mapReader.ReadInt16();
                                    }
                                    else                    // 038 / Pline Multiple
                                    {
                                        fromP.X = ReflectCoord(mapReader.ReadInt32());	// 32 bits
                                        fromP.Y = ReflectCoord(mapReader.ReadInt32());
                                        coordXOffset = 0;
                                        coordYOffset = 0;

                                        mapReader.ReadInt32();		// 4 unknown ints
                                        mapReader.ReadInt32();
                                        mapReader.ReadInt32();
                                        mapReader.ReadInt32();
                                    }

                                    byte penIndex = mapReader.ReadByte();
                                    if (penIndex > 0 && penIndex <= theResources.theLines.Length)
                                    {
                                        polylineStyle = theResources.theLines[penIndex - 1].LineStyle;
                                    }

                                    // The 450 flag is always false here, so these sections are
                                    // decoded with 2-byte vertex counts.
                                    if (nType == 37)
                                        theCoordSet = new CoordSet(mapReader, nCoordPtr, nSectionCoordDataSize, nNumSections,
                                        true, false, true, coordXOffset, coordYOffset);
                                    else
                                        theCoordSet = new CoordSet(mapReader, nCoordPtr, nSectionCoordDataSize, nNumSections,
                                        true, false, false, 0, 0);

                                    // A new MapLine is built per section, so one stored object can
                                    // add several entries with the same id to destLayer.
                                    for (int section = 0; section < nNumSections; section++)
                                    {
                                        MapLine plineSection = new MapLine();
                                        plineSection.Style = polylineStyle;
                                        plineSection.ID = polylineID;

                                        if (penIndex > 0 && penIndex <= theResources.theLines.Length)
                                        {
                                            polylineStyle = theResources.theLines[penIndex - 1].LineStyle;
                                            plineSection.Style = polylineStyle;
                                        }

                                        // In the uncompressed branch below, ReflectCoord is also
                                        // applied to Y. Because ReflectCoord returns its input
                                        // unchanged, the result is the same.
                                        theCoordSet.MoveToDataForSection(section, nType == 37, false);

                                        for (i = 0; i < theCoordSet.theHeaders[section].numVertices; i++)
                                        {
                                            if (nType == 37)
                                            {
                                                // read shorts for compressed coords.
                                                nData = ReflectCoord(theCoordSet.ReadInt16() + coordXOffset);
                                                nYOffset = theCoordSet.ReadInt16() + coordYOffset;
                                            }
                                            else
                                            {
                                                nData = ReflectCoord(theCoordSet.ReadInt32());
                                                nYOffset = ReflectCoord(theCoordSet.ReadInt32());
                                            }
                                            plineSection.Points.Add(fileHeader.IntToCoordsys(new DPoint(Convert.ToDouble(nData), Convert.ToDouble(nYOffset))));
                                        }

                                        destLayer.Add(plineSection);
                                    }
                                    break;
                                }
                            // Types 40 and 41 are symbol points drawn as a single character: 40
                            // with compressed coordinates, 41 with uncompressed ones.
                            case (40):
                            case (41):
                                {
                                    theObj = new MapText();
                                    ((MapText)theObj).ID = nId;
                                    mapChar = mapReader.ReadByte();		// first byte = symbol character
                                    mapHeight = mapReader.ReadByte();		// next byte = text height
                                    ((MapText)theObj).Height = 1;
                                    // The 16-bit symbol number is read to keep the reader aligned
                                    // but not used. The character byte alone becomes the text.
                                    mapSymbol = mapReader.ReadUInt16();		// next word = mapinfo symbol
                                    r = mapReader.ReadByte();		// 3 bytes of rgb
                                    g = mapReader.ReadByte();
                                    b = mapReader.ReadByte();
                                    mapColor = Color.FromArgb(r, g, b);
                                    mapReader.ReadByte();			// 3 bytes unknown
                                    mapReader.ReadByte();
                                    mapReader.ReadByte();
                                    ((MapText)theObj).Rotation = Convert.ToSingle(mapReader.ReadInt16() / 10);		// set rotation in 10th degrees
                                    // The origin lookup matches the other compressed types: it
                                    // reads 4 bytes into the current 512-byte block, then returns.
                                    if (nType == 40)
                                    {
                                        fPtr = mapReader.BaseStream.Position;

                                        //read coord offsets. coords are compressed
                                        mapReader.BaseStream.Seek((fPtr - (fPtr % 512)) + 4, SeekOrigin.Begin);
                                        coordXOffset = mapReader.ReadInt32();
                                        coordYOffset = mapReader.ReadInt32();

                                        mapReader.BaseStream.Seek(fPtr, SeekOrigin.Begin);

                                        nData = ReflectCoord(coordXOffset + mapReader.ReadInt16());
                                        nYOffset = coordYOffset + mapReader.ReadInt16();
                                    }
                                    else
                                    {
                                        coordXOffset = 0; coordYOffset = 0;

                                        nData = ReflectCoord(mapReader.ReadInt32());
                                        nYOffset = mapReader.ReadInt32();
                                    }
                                    ((MapText)theObj).Point = fileHeader.IntToCoordsys(new DPoint(Convert.ToDouble(nData), Convert.ToDouble(nYOffset)));
                                    ((MapText)theObj).Position = TextPosition.Center;
                                    // The font index is 1-based, with a fixed default family name
                                    // when it is zero or out of range. The style size is the raw
                                    // height byte, while Height is fixed at 1.
                                    byte lineIndex = mapReader.ReadByte();
                                    if (lineIndex > 0 && lineIndex <= theResources.theFonts.Length)
                                    {
                                        fName = theResources.theFonts[lineIndex - 1].FontName;
                                    }
                                    else
                                    {
                                        fName = "Wingdings";
                                    }

                                    ((MapText)theObj).Text = new string(Convert.ToChar(mapChar), 1);
                                    ((MapText)theObj).Style = new TextStyle(fName, (int)mapHeight, mapColor);

                                    destLayer.Add(theObj);
                                    break;
                                }
                            // Types that reach this case leave theObj null and add nothing to the
                            // layer.
                            default:
                                {
                                    theObj = null;
                                    break;
                                }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns its argument unchanged. Every X coordinate goes through it, so any change here
        /// affects all decoded objects at once.
        /// </summary>
        int ReflectCoord(int x)
        {
            return x;
        }
        /// <summary>
        /// Approximates an arc inside a bounding box as a polyline with 2-degree steps. Each
        /// generated point is converted with IntToCoordsys.
        /// </summary>
        MapLine ArcToGeoLineString(double x1, double y1, double x2, double y2, float sAngle, float eAngle)
        {
            MapLine l = new MapLine();
            double xc, yc, k, r, g, a, b;
            float x, y, increment;

            // Sorting the corners first makes a and b non-negative whichever corners were stored
            // first.
            if (x1 > x2) { double tx = x1; x1 = x2; x2 = tx; }
            if (y1 > y2) { double ty = y1; y1 = y2; y2 = ty; }

            a = x2 - x1;
            b = y2 - y1;
            // A box with zero width or height yields a two-point line made from the corner values
            // as given.
            if (a == 0 || b == 0)
            {
                l.Points.Add(new DPoint(x1, y1));
                l.Points.Add(new DPoint(x2, y2));
                return l;
            }

            k = b / a;
            k = Math.Pow(k, 2);
            k = Math.Abs(1 - k);
            k = Math.Sqrt(k);
            r = k * a;
            // xc and yc are the half-extents used as the ellipse's semi-axes. The k and r values
            // above are computed but do not affect the points.
            xc = a / 2;
            yc = b / 2;

            // Wraps an end angle that is below the start. For example, start 350 and end 10
            // becomes 350 to 370.
            if (eAngle < sAngle)
                eAngle += 360;
            // The step is 2 degrees unless the span is smaller, in which case the whole span is
            // one step. A zero span keeps 2, so exactly one point is produced at the start angle.
            increment = 2;
            if ((sAngle + increment) > eAngle)
                increment = eAngle - sAngle;
            if (increment <= 0)
                increment = 2;

            // The end angle is inclusive: 350 to 370 in steps of 2 gives 11 points. The float
            // steps stay exact for even whole-degree values.
            for (float angle = sAngle; angle <= eAngle; angle += increment)
            {
                g = angle * Math.PI / 180;
                // Each offset from the center has 1 subtracted before the center is added. The
                // points are therefore shifted by -1 in stored units on both axes.
                x = Convert.ToSingle(xc * Math.Cos(g) - 1);
                y = Convert.ToSingle(yc * Math.Sin(g) - 1);

                x = x + Convert.ToSingle((x1 + x2) / 2);
                y = y + Convert.ToSingle((y1 + y2) / 2);
                l.Points.Add(fileHeader.IntToCoordsys(new DPoint(Convert.ToDouble(x), Convert.ToDouble(y))));
            }

            return l;
        }
        /// <summary>
        /// Approximates an ellipse inside a bounding box as one polygon ring, using the same
        /// formulas and -1 shift as ArcToGeoLineString.
        /// </summary>
        MapPolygon EllipseToGeoPolygon(double x1, double y1, double x2, double y2)
        {
            MapPolygon poly = new MapPolygon();
            double xc, yc, k, r, g, a, b;
            float x, y;
            DPointCollection aCoordList;

            if (x1 > x2) { double tx = x1; x1 = x2; x2 = tx; }
            if (y1 > y2) { double ty = y1; y1 = y2; y2 = ty; }

            a = x2 - x1;
            b = y2 - y1;
            // A zero width or height yields a three-point ring, first corner, second corner, first
            // corner again, made from the values as given.
            if (a == 0 || b == 0)
            {
                poly.Rings.Add(new DPointCollection(3));
                poly.Rings[0].Add(new DPoint(x1, y1));
                poly.Rings[0].Add(new DPoint(x2, y2));
                poly.Rings[0].Add(new DPoint(x1, y1));
                return poly;
            }

            k = Math.Sqrt(1 - Math.Pow(b / a, 2));
            r = k * a;
            xc = a / 2;
            yc = b / 2;
            // Capacity 182 covers the 181 points the loop produces.
            aCoordList = new DPointCollection(182);
            // Angles 0 through 360 in steps of 2 give 181 points. The last point equals the first,
            // apart from floating-point rounding, which closes the ring.
            for (float angle = 0; angle < 362; angle += 2)
            {
                g = angle * Math.PI / 180;

                x = Convert.ToSingle(xc * Math.Cos(g) - 1);
                y = Convert.ToSingle(yc * Math.Sin(g) - 1);

                x = x + Convert.ToSingle((x1 + x2) / 2);
                y = y + Convert.ToSingle((y1 + y2) / 2);
                aCoordList.Add(fileHeader.IntToCoordsys(new DPoint(Convert.ToDouble(x), Convert.ToDouble(y))));
            }

            poly.Rings.Add(aCoordList);
            return poly;
        }
#endregion

#endregion

        /// <summary>
        /// Reads the .MAP and .ID files that sit beside fileName into destLayer. It reports
        /// progress through the tracker when one is given.
        /// </summary>
        public override void Read(String fileName, MapLayer destLayer, RENVAREN.Util.ProgressTracker progress)
        {
            Int32 dirProgress = 0;
            
            string rText = "Reading " + Path.GetFileNameWithoutExtension(fileName);

            // The last four characters of fileName are replaced, so a name like roads.tab becomes
            // roads.MAP and roads.ID. A name shorter than four characters makes Substring throw.
            string mapfile = fileName.Substring(0, fileName.Length - 4) + ".MAP";
            string idfile = fileName.Substring(0, fileName.Length - 4) + ".ID";

            FileStream stream = new FileStream(mapfile, FileMode.Open, FileAccess.Read);
            FileStream streamReverse = new FileStream(idfile, FileMode.Open, FileAccess.Read);

            // ASCII decoding affects only the ReadChars call for text strings. All the binary
            // reads are unaffected by the encoding.
            mapReader = new BinaryReader(stream, new ASCIIEncoding());
            indexReader = new BinaryReader(streamReverse);
            try
            {

            // The header must be parsed with the stream at offset 0, since its size calculation
            // and field offsets assume the start of the file.
            fileHeader = new TABHeader(mapReader);

            // The position after the header is saved and restored around resource loading, because
            // the resource chain leaves the reader at its last block pointer.
            long origPtr = mapReader.BaseStream.Position;

            // Resources must be loaded before any object is decoded, because ReadObject indexes
            // theResources for every style.
            mapReader.BaseStream.Seek(fileHeader.FirstResourceBlock, SeekOrigin.Begin);
            theResources = new ResourceChain(this, mapReader, fileHeader.numPenDefs, fileHeader.numBrushDefs, fileHeader.numFontDefs, fileHeader.numSymbolDefs);

            mapReader.BaseStream.Seek(origPtr, SeekOrigin.Begin);

            // Each .ID entry is a 32-bit absolute offset into the .MAP file. A trailing fragment
            // shorter than 4 bytes makes ReadInt32 throw at end of stream.
            while (indexReader.BaseStream.Position < indexReader.BaseStream.Length)
            {
                // points to MAP ptr
                int nData = indexReader.ReadInt32();
                // Zero entries are skipped without seeking or counting, so they do not add to
                // dirProgress.
                if (nData == 0)
                    continue;

                // Seeking before every object makes each decode independent of where the previous
                // one left the reader.
                mapReader.BaseStream.Seek(nData, SeekOrigin.Begin);
                ReadObject(fileHeader.VersionNumber, destLayer);
                ++dirProgress;
                if (progress != null)
                {
                    // Progress is reported every 100 decoded entries as the percentage of the .ID
                    // file consumed. For example, position 1600 of a 4000-byte index reports 40.
                    if (dirProgress % 100 == 0)
                        progress.SetProgress(rText, (float)streamReverse.Position / (float)streamReverse.Length * 100);
                }
            }
            }
            finally
            {
            // Both readers and both streams are closed even when parsing throws.
            mapReader.Close();
            indexReader.Close();
            stream.Close();
            streamReverse.Close();
            }
        }
    }
}
