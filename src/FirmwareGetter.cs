/*
 * Turns parsed hex records into contiguous firmware sections, each with a start word address and
 * its bytes. GetFirmware first calls Validate, which walks the records once and fills
 * _sectionBeginLine with the index of each record that starts a new section: the record after a
 * type-4 record, and any data record whose address does not follow on from the previous one.
 * GetFirmware then walks the records again, tracking the current upper address, and cuts sections
 * at exactly those indices. Validate only writes Debug messages and rejects nothing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Easy_Power
{
    public class FirmwareGetter
    {
        /// <summary>
        /// Record indices where a section begins, in ascending order. Validate writes them and
        /// GetFirmware reads them in order through its section counter, so they only match the list
        /// last passed to Validate.
        /// </summary>
        private List<int> _sectionBeginLine = new List<int>();
        /// <summary>
        /// Sections found by the last GetFirmware call; cleared at the start of each call.
        /// </summary>
        private List<FirmwareData> _dataSections = new List<FirmwareData>();

        public List<FirmwareData> DataSections => _dataSections;

        public void GetFirmware(List<HexFileData> ParseResult)
        {
            Validate(ParseResult);
            uint u32UpperByte = 0;
            int u32SectionIndex = 0;
            FirmwareData sectionData = new FirmwareData();
            _dataSections.Clear();

            for (int i = 0; i < ParseResult.Count; i++)
            {
                if (ParseResult[i].Type == 4)
                {
                    // A type-4 record carries the upper 16 address bits big-endian in its first
                    // two data bytes; e.g. Data {0x00, 0x3F} gives 0x003F.
                    u32UpperByte = Convert.ToUInt32(ParseResult[i].Data[0]) * 256 + Convert.ToUInt32(ParseResult[i].Data[1]);
                } else
                {
                    // The counter guard means records after the last recorded section start are
                    // appended to the current section.
                    if (u32SectionIndex < _sectionBeginLine.Count && _sectionBeginLine[u32SectionIndex] == i)
                    {
                        // Closes the pending section with a copy of its bytes, because sectionData
                        // is reused for the next section; an empty pending section is not stored.
                        if (sectionData.Data.Count != 0)
                            _dataSections.Add(new FirmwareData(sectionData.StartWordAddress, sectionData.Data.ToList()));

                        // Upper part times 65536 plus the record's 16-bit address; e.g. upper
                        // 0x003F and address 0x0100 give 0x3F0100.
                        sectionData.StartWordAddress = u32UpperByte * 65536 + ParseResult[i].Address;
                        sectionData.Data.Clear();
                        sectionData.Data.AddRange(ParseResult[i].Data);
                        u32SectionIndex++;
                    } else
                    {
                        sectionData.Data.AddRange(ParseResult[i].Data);
                    }

                    // The last section is added by reference here when the final record is not
                    // type 4. If it is type 4, the pending section is added after the loop.
                    if(i == ParseResult.Count - 1)
                        _dataSections.Add(sectionData);
                }
            }

            // Covers a list whose last record is type 4, which the in-loop add never reaches; a
            // pending section with no bytes is dropped.
            if (ParseResult.Count > 0 && ParseResult[ParseResult.Count - 1].Type == 4 && sectionData.Data.Count != 0)
                _dataSections.Add(sectionData);
        }

        private void Validate(List<HexFileData> ParseResult)
        {
            // Set once any type-4 record has been seen; data before one only produces a Debug
            // message.
            bool isExtendedSegAddr = false;
            // True right after a type-4 record, so the first data record after it sets the
            // expected address without a continuity check.
            bool isFirstData = true;
            uint totalWordAddr = 0;
            uint dataWordSize = 0;
            _sectionBeginLine.Clear();

            for (int i = 0; i < ParseResult.Count; i++)
            {
                if (ParseResult[i].Type == 4)
                {
                    isExtendedSegAddr = true;
                    isFirstData = true;
                    // The section starts at the record after the type-4 one. If that record is
                    // also type 4, the recorded index is moved past it.
                    if (_sectionBeginLine.Count > 0 && _sectionBeginLine[_sectionBeginLine.Count - 1] == i)
                        _sectionBeginLine[_sectionBeginLine.Count - 1] = i + 1;
                    else
                        _sectionBeginLine.Add(i + 1);
                } else
                {
                    if (ParseResult[i].Type != 0)
                        Debug.WriteLine("### Update TI ### Unknown record type");

                    if (!isExtendedSegAddr)
                    {
                        Debug.WriteLine("### Update TI ### Invalid firmware file, no higher address before data");
                    }

                    if(ParseResult[i].ByteCount % 2 != 0)
                    {
                        Debug.WriteLine("### Update TI ### not 16-bit ROM width");
                    }

                    // Addresses count 16-bit words, so a record's length in words is half its byte
                    // count.
                    dataWordSize = (uint)ParseResult[i].ByteCount / 2;

                    if (isFirstData)
                    {
                        totalWordAddr = ParseResult[i].Address + dataWordSize;
                        isFirstData = false;
                    } else
                    {
                        // A record that does not start where the previous one ended begins a new
                        // section; e.g. a record at 0x0100 with 16 bytes (8 words) expects the
                        // next at 0x0108.
                        if(ParseResult[i].Address != totalWordAddr)
                        {
                            _sectionBeginLine.Add(i);
                            Debug.WriteLine("### Update TI ### not 16-bit ROM width");
                        }
                        totalWordAddr = ParseResult[i].Address + dataWordSize;
                    }
                }
            }
        }
    }
}
