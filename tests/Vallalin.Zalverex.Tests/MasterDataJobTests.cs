/*
 * Runs the master-data screens through their MVC controllers, resolved with Web.Get. GET actions
 * are passed to Web.Page with the view name they should render. POST actions get view models, and
 * their effect is checked through JSON replies or by reading rows back with the Ef*Dal classes.
 * Most jobs follow one cycle: add, find the row in the index list, load the update form, change a
 * field, post it, delete. Each action is thereby reached with data the step before made. Duplicate
 * codes are tried where a controller refuses them, the image job checks the files written under
 * Web.Root, and a last test covers the decimal model binder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using Vallalin.Zalverex.MvcWebUI.Controllers;
using Vallalin.Zalverex.DataAccess.Concrete.EntityFramework;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Zalverex.MvcWebUI.Controllers;
using Vallalin.Zalverex.MvcWebUI.Models.Customer;
using Vallalin.Zalverex.MvcWebUI.Models.Mixture;
using Vallalin.Zalverex.MvcWebUI.Models.SemiProduct;
using Xunit;
using M = Vallalin.Zalverex.MvcWebUI.Models;

namespace Vallalin.Zalverex.Tests
{
    // J11–J21: customers and the master data of production.
    public class MasterDataJobTests
    {
        [Fact]
        public void J11_CorporateCustomers()
        {
            var u = Web.U();
            var customers = Web.Get<CustomerController>("", Web.Admin);
            Web.Page(customers.Index(), "Customer/Index");
            var form = Web.Page<CorporateCustomerAddViewModel>(customers.AddCorporateCustomer(), "Customer/AddCorporateCustomer");
            // The add form arrives with its city list filled.
            Assert.Contains(form.Cities, x => x.CityName == "İstanbul");
            // The district list for city 34 comes back with ResultValue as one string, so the
            // check is a text search.
            Assert.Contains("Kadıköy", (string)Web.Json(Web.Get<CityController>().DistrictList(34))["ResultValue"]);
            // The city list for country 1 is likewise a string.
            Assert.Contains("Ankara", (string)Web.Json(Web.Get<CityController>().CityList(1))["ResultValue"]);

            // City 34, district 2 and country 1; the update below moves the customer to district 3
            // of the same city.
            var add = new CorporateCustomerAddViewModel { CompanyName = "Müşteri " + u, TaxNo = u, CountryId = 1, CityId = 34, DistrictId = 2, CompanyAddress = "Moda Cd.", EPosta = "a@b.local" };
            // The first add returns 0.
            Assert.Equal(0, (int)Web.Json(customers.AddCorporateCustomer(add))["ReturnCode"]);
            // The same model a second time is refused with 101, since its title and tax number are
            // now in use.
            Assert.Equal(101, (int)Web.Json(customers.AddCorporateCustomer(add))["ReturnCode"]);

            // The list action reads DataTables-style paging from the query string: start 0, length
            // 10, sorted by CustomerTitle ascending, searched for u. Only the customer just added
            // is expected to match, and recordsFiltered counts it as 1.
            var list = Web.Json(Web.Get<CustomerController>("start=0&length=10&columns[0][name]=CustomerTitle&order[0][column]=0&order[0][dir]=asc&search[value]=" + u, Web.Admin).CustomerList());
            var id = (int)Assert.Single(list["data"])["Id"];
            Assert.Equal(1, (int)list["recordsFiltered"]);
            // The autocomplete for u finds the same single customer.
            Assert.Single(Web.Json(customers.CustomerListAutoComplate(u)));

            var edit = Web.Page<CorporateCustomerUpdateViewModel>(customers.UpdateCorporateCustomer(id), "Customer/UpdateCorporateCustomer");
            // The update form is filled from the customer, its address, city and district.
            Assert.Equal(new object[] { "Müşteri " + u, "Moda Cd.", 34, 2 }, new object[] { edit.CompanyName, edit.CompanyAddress, edit.CityId, edit.DistrictId });
            // The form also carries the districts of the customer's city.
            Assert.Contains(edit.Districts, x => x.DistrictName == "Kadıköy");
            edit.TaxAdministration = "Kadıköy VD";
            edit.DistrictId = 3;
            // One update is expected to write both tables, read back below: the tax office into
            // CorporateCustomer and the district into the customer address.
            Assert.Equal(0, (int)Web.Json(customers.UpdateCorporateCustomer(edit))["ReturnCode"]);
            Assert.Equal("Kadıköy VD", new EfCorporateCustomerDal().Get(x => x.CustomerId == id).TaxAdministration);
            Assert.Equal(3, new EfCustomerAdressDal().Get(x => x.CustomerId == id).DistrictId);

            // The plain customer add form comes with cities filled.
            Assert.NotEmpty(Web.Page<CustomerAddViewModel>(customers.Add(), "Customer/Add").Cities);
            // When posted with only a name, the form comes back to the same view with the city
            // list filled again.
            Assert.NotEmpty(Web.Page<CustomerAddViewModel>(customers.Add(new CustomerAddViewModel { CustomerName = "x" }), "Customer/Add").Cities);
        }

        [Fact]
        public void J12_Machines()
        {
            // The code is the letter M plus five characters, six in all.
            var code = "M" + Web.U().Substring(0, 5);
            var c = Web.Get<MachineController>();
            Web.Page(c.Add(), "Machine/Add");
            c.Add(new M.Machine.MachineAddViewModel { Machine = new Machine { Code = code, Name = "Pres", Power = 40 } });
            // The index lists all machines, so the new one is picked out by its code.
            var machine = Web.Page<M.Machine.MachineListViewModel>(c.Index(), "Machine/Index").MakineListesi.Single(x => x.Code == code);
            var edit = Web.Page<M.Machine.MachineUpdateViewModel>(c.Update(machine.Id), "Machine/Update");
            edit.Machine.Name = "Pres 2";
            c.Update(edit);
            // The update is read back from the table, not from the form.
            Assert.Equal("Pres 2", new EfMachineDal().Get(x => x.Id == machine.Id).Name);
            c.Delete(machine.Id);
            // After Delete, Get finds no row and returns null.
            Assert.Null(new EfMachineDal().Get(x => x.Id == machine.Id));
        }

        [Fact]
        public void J13_Employees()
        {
            var name = "Ali" + Web.U();
            var c = Web.Get<EmployeeController>();
            Web.Page(c.Add(), "Employee/Add");
            c.Add(new M.Employee.EmployeeAddViewModel { Employee = new Employee { Name = name, Surname = "Can", Status = "1" } });
            // The employee is picked out of the full list by the name built above.
            var employee = Web.Page<M.Employee.EmployeeListViewModel>(c.Index(), "Employee/Index").PersonelListesi.Single(x => x.Name == name);
            var edit = Web.Page<M.Employee.EmployeeUpdateViewModel>(c.Update(employee.Id), "Employee/Update");
            edit.Employee.Surname = "Cem";
            c.Update(edit);
            // The surname change is read back from the table.
            Assert.Equal("Cem", new EfEmployeeDal().Get(x => x.Id == employee.Id).Surname);
            c.Delete(employee.Id);
            // Delete removes the employee, so Get returns null.
            Assert.Null(new EfEmployeeDal().Get(x => x.Id == employee.Id));
        }

        [Fact]
        public void J14_Shifts()
        {
            var name = "V" + Web.U();
            var c = Web.Get<ShiftController>();
            Web.Page(c.Add(), "Shift/Add");
            // Shift times are TimeSpan values: 0 to 8 hours here.
            c.Add(new M.Shift.ShiftAddViewModel { Shift = new Shift { Name = name, StartTime = TimeSpan.FromHours(0), FinishTime = TimeSpan.FromHours(8), Status = "1" } });
            var shift = Web.Page<M.Shift.ShiftListViewModel>(c.Index(), "Shift/Index").VardiyaListesi.Single(x => x.Name == name);
            // The finish time is read back unchanged from the index list.
            Assert.Equal(TimeSpan.FromHours(8), shift.FinishTime);
            var edit = Web.Page<M.Shift.ShiftUpdateViewModel>(c.Update(shift.Id), "Shift/Update");
            // Status is a string, and "0" is stored and read back as given.
            edit.Shift.Status = "0";
            c.Update(edit);
            Assert.Equal("0", new EfShiftDal().Get(x => x.Id == shift.Id).Status);
            c.Delete(shift.Id);
            Assert.Null(new EfShiftDal().Get(x => x.Id == shift.Id));
        }

        [Fact]
        public void J15_Molds()
        {
            var code = "K" + Web.U();
            var c = Web.Get<MoldController>();
            Web.Page(c.Add(), "Mold/Add");
            // The add model takes code, name and description as flat fields, while the update form
            // carries a Mold entity.
            c.Add(new M.Mold.MoldAddViewModel { MoldCode = code, MoldName = "Kalıp", MoldDescription = "4 gözlü" });
            var mold = Web.Page<M.Mold.MoldListViewModel>(c.Index(), "Mold/Index").KalipListesi.Single(x => x.Code == code);
            // The description given on add is shown in the index list.
            Assert.Equal("4 gözlü", mold.Description);
            var edit = Web.Page<M.Mold.MoldUpdateViewModel>(c.Update(mold.Id), "Mold/Update");
            edit.Mold.Name = "Kalıp 2";
            c.Update(edit);
            Assert.Equal("Kalıp 2", new EfMoldDal().Get(x => x.Id == mold.Id).Name);
            c.Delete(mold.Id);
            Assert.Null(new EfMoldDal().Get(x => x.Id == mold.Id));
        }

        [Fact]
        public void J16_Components_DuplicateCodeRefused()
        {
            var code = "B" + Web.U();
            var c = Web.Get<ComponentController>();
            Web.Page(c.Add(), "Component/Add");
            // A new code redirects after the add.
            Assert.IsType<RedirectToRouteResult>(c.Add(new M.Component.ComponentAddViewModel { Component = new Component { Code = code, Name = "Kauçuk" } }));
            // The same code again is answered with the Add view.
            Web.Page(c.Add(new M.Component.ComponentAddViewModel { Component = new Component { Code = code, Name = "İkinci" } }), "Component/Add");
            // Exactly one component has the code, so the duplicate add stored nothing.
            Assert.Single(new EfComponentDal().GetList(x => x.Code == code));

            var component = Web.Page<M.Component.ComponentListViewModel>(c.Index(), "Component/Index").ElementListesi.Single(x => x.Code == code);
            var other = new EfComponentDal().Add(new Component { Code = "B" + Web.U(), Name = "Karbon" });
            var edit = Web.Page<M.Component.ComponentUpdateViewModel>(c.Update(component.Id), "Component/Update");
            // Taking another component's code is refused, and the Update view is shown again.
            edit.Component.Code = other.Code;
            Web.Page(c.Update(edit), "Component/Update");
            edit.Component.Code = code;
            edit.Component.Name = "Doğal kauçuk";
            // Keeping its own code with a new name redirects, so the duplicate check leaves out
            // the component being updated.
            Assert.IsType<RedirectToRouteResult>(c.Update(edit));
            Assert.Equal("Doğal kauçuk", new EfComponentDal().Get(x => x.Id == component.Id).Name);
            c.Delete(component.Id);
            // Delete removes the component, so Get returns null.
            Assert.Null(new EfComponentDal().Get(x => x.Id == component.Id));
        }

        [Fact]
        public void J17_StopTypes()
        {
            var text = "Arıza" + Web.U();
            var c = Web.Get<StopTypeController>();
            Web.Page(c.Add(), "StopType/Add");
            // The description is the only field a stop type carries here.
            c.Add(new M.StopType.StopTypeAddViewModel { StopType = new StopType { Description = text } });
            var item = Web.Page<M.StopType.StopTypeListViewModel>(c.Index(), "StopType/Index").DuraklamaListesi.Single(x => x.Description == text);
            var edit = Web.Page<M.StopType.StopTypeUpdateViewModel>(c.Update(item.Id), "StopType/Update");
            edit.StopType.Description = text + "!";
            c.Update(edit);
            // The edited description, with "!" added, is read back from the table.
            Assert.Equal(text + "!", new EfStopTypeDal().Get(x => x.Id == item.Id).Description);
            c.Delete(item.Id);
            Assert.Null(new EfStopTypeDal().Get(x => x.Id == item.Id));
        }

        [Fact]
        public void J18_WasteTypes()
        {
            var text = "Çapak" + Web.U();
            var c = Web.Get<WasteTypeController>();
            Web.Page(c.Add(), "WasteType/Add");
            // Waste types follow the same add, list, update and delete cycle as stop types.
            c.Add(new M.WasteType.WasteTypeAddViewModel { WasteType = new WasteType { Description = text } });
            var item = Web.Page<M.WasteType.WasteTypeListViewModel>(c.Index(), "WasteType/Index").FireListesi.Single(x => x.Description == text);
            var edit = Web.Page<M.WasteType.WasteTypeUpdateViewModel>(c.Update(item.Id), "WasteType/Update");
            edit.WasteType.Description = text + "!";
            c.Update(edit);
            // The edited description is read back from the table.
            Assert.Equal(text + "!", new EfWasteTypeDal().Get(x => x.Id == item.Id).Description);
            c.Delete(item.Id);
            // Delete removes the waste type, so Get returns null.
            Assert.Null(new EfWasteTypeDal().Get(x => x.Id == item.Id));
        }

        [Fact]
        public void J19_MixturesAndTheirComponents()
        {
            var code = "KR" + Web.U();
            var component = new EfComponentDal().Add(new Component { Code = "B" + Web.U(), Name = "Kauçuk" });
            var c = Web.Get<MixtureController>();
            // The add form lists existing components, including the one just made.
            Assert.Contains(Web.Page<MixtureAddViewModel>(c.Add(), "Mixture/Add").Bilesenler, x => x.Id == component.Id);

            // Add answers in JSON: on success hasMessage is false and newMixId holds the new id.
            var added = Web.Json(c.Add(new MixtureAddViewModel { Mixture = new Mixture { Code = code, Name = "Karışım" } }));
            Assert.False((bool)added["hasMessage"]);
            var mixId = (int)added["newMixId"];
            // The same code a second time gives hasMessage true.
            Assert.True((bool)Web.Json(c.Add(new MixtureAddViewModel { Mixture = new Mixture { Code = code } }))["hasMessage"]);
            // AddCompToMix answers with the id of the new component link, here with rate 60.
            var formationId = (int)Web.Json(c.AddCompToMix(new AddCompToMixModel { mixId = mixId, componentId = component.Id, rate = 60 }));

            Assert.Single(Web.Page<MixtureListViewModel>(c.Index(), "Mixture/Index").KarisimListesi, x => x.Code == code);
            var edit = Web.Page<MixtureUpdateViewModel>(c.Update(mixId), "Mixture/Update");
            // The update form shows the one linked component with its rate of 60.
            Assert.Equal(60, Assert.Single(edit.SelectList).SelectedRate);
            // GetComponentMix returns that same link, found by the id AddCompToMix returned.
            Assert.Equal(formationId, (int)Assert.Single(Web.Json(c.GetComponentMix(mixId)))["Id"]);
            edit.Mixture.Name = "Karışım 2";
            Assert.False((bool)Web.Json(c.Update(edit))["hasMessage"]);
            Assert.Equal("Karışım 2", new EfMixtureDal().Get(x => x.Id == mixId).Name);
            // Giving the mixture another existing mixture's code makes Update answer with a
            // message.
            edit.Mixture.Code = new EfMixtureDal().Add(new Mixture { Code = "KR" + Web.U() }).Code;
            Assert.True((bool)Web.Json(c.Update(edit))["hasMessage"]);

            c.RemoveFormation(formationId);
            // RemoveFormation deletes the link by its id, leaving the mixture with no components.
            Assert.Empty(Web.Json(c.GetComponentMix(mixId)));
            c.Delete(mixId);
            Assert.Null(new EfMixtureDal().Get(x => x.Id == mixId));
        }

        [Fact]
        public void J20_SemiProductsWithDetailsMixturesAndMachines()
        {
            // Mix gives the Plant a mixture, used below as p.Mixture.
            var p = new Plant().Mix();
            var code = "YM" + Web.U();
            var c = Web.Get<SemiProductController>();
            // The add form lists machines as select items whose Value is the id as a string.
            Assert.Contains(Web.Page<SemiProductAddViewModel>(c.Add(), "SemiProduct/Add").AvailableMachines, x => x.Value == p.Machine.Id.ToString());

            // One form carries the product, its detail and the chosen machine ids.
            var form = new SemiProductAddViewModel { SemiProduct = new SemiProduct { Code = code, Name = "Conta", MoldId = p.Mold.Id }, SemiProductDetail = new SemiProductDetail { ShiftMaxPiece = 500, ShiftMaxWeight = 250, MoldCellAmount = 2 }, SelectedMachineVal = new[] { p.Machine.Id } };
            // The first add answers with the new product id.
            var id = (int)Web.Json(c.Add(form))["SemiProductId"];
            // Result true marks a refusal here: the same code again is refused, while the
            // successful update below answers false.
            Assert.True((bool)Web.Json(c.Add(form))["Result"]);
            Assert.Equal(500, new EfSemiProductDetailDal().Get(x => x.SemiProductId == id).ShiftMaxPiece);
            // The product's machines come back as id strings.
            Assert.Equal(new[] { p.Machine.Id.ToString() }, Web.Json(c.GetMachine(id))["Result"].Select(x => (string)x));

            // The reply's SemiProductId value is kept as spf and is what RemoveMixFromProduct is
            // given below.
            var spf = (int)Web.Json(c.AddMixToProduct(new AddMixToSemiProductModel { semiProductId = id, mixId = p.Mixture.Id, rate = 100 }))["SemiProductId"];
            Assert.Equal(p.Mixture.Code, (string)Assert.Single(Web.Json(c.GetMixProduct(id)))["MixtureCode"]);
            var edit = Web.Page<SemiProductUpdateViewModel>(c.Update(id), "SemiProduct/Update");
            Assert.Equal(new[] { p.Machine.Id }, edit.SelectedMachineVal);
            // The update form has the code, the mold, the weight 250 and one mixture link.
            Assert.Equal(new object[] { code, p.Mold.Id, 250m, 1 }, new object[] { edit.SemiProduct.Code, edit.SelectedMoldId, edit.SemiProductDetail.ShiftMaxWeight, edit.SelectList.Count });
            // After the removal, the reply's SemiProductList is empty.
            Assert.Empty(Web.Json(c.RemoveMixFromProduct(spf))["SemiProductList"]);
            c.AddMixToProduct(new AddMixToSemiProductModel { semiProductId = id, mixId = p.Mixture.Id, rate = 50 });
            // A second link is removed the other way, by its link row id through RemoveFormation.
            c.RemoveFormation(new EfSemiProductFormationDal().Get(x => x.SemiProductId == id).Id);
            Assert.Empty(Web.Json(c.GetMixProduct(id)));

            edit.SemiProduct.Name = "Conta 2";
            edit.SelectedMachineVal = new int[0];
            // An empty machine selection is accepted and answers Result false.
            Assert.False((bool)Web.Json(c.Update(edit))["Result"]);
            Assert.Equal("Conta 2", new EfSemiProductDal().Get(x => x.Id == id).Name);
            // The empty selection removes all of the product's machine links.
            Assert.Empty(new EfMachineSemiProductDal().GetList(x => x.SemiProductId == id));
            edit.SemiProduct.Code = p.Product.Code;
            // Taking the Plant product's code is refused with Result true.
            Assert.True((bool)Web.Json(c.Update(edit))["Result"]);

            // The index list pairs the product with its mold.
            Assert.Contains(Web.Page<SemiProductListViewModel>(c.Index(), "SemiProduct/Index").YariMamulListesi, x => x.SemiProduct.Id == id && x.Mold.Id == p.Mold.Id);
            // Test answers with the success text even for an empty MixListModel.
            Assert.Equal("İşlem Başarılı", (string)Web.Json(c.Test(new MixListModel())));
            c.Delete(id);
            Assert.Null(new EfSemiProductDal().Get(x => x.Id == id));
        }

        [Fact]
        public void J21_SemiProductImages()
        {
            var p = new Plant();
            // Builds an in-memory PNG of the given width and 200 pixels high.
            Func<int, byte[]> Png = width =>
            {
                using (var image = new Bitmap(width, 200))
                using (var stream = new MemoryStream())
                {
                    image.Save(stream, ImageFormat.Png);
                    return stream.ToArray();
                }
            };
            var png = Png(300);

            // The controller is given one uploaded file, foto.png, with these bytes.
            var c = Web.Get<SemiProductController>("", null, new Upload("foto.png", png));
            var name = (string)Web.Json(c.ImageUpload(p.Product.Id));
            // The stored name starts with the product id followed by o.
            Assert.StartsWith(p.Product.Id + "o", name);
            // The original is kept byte for byte under Image.
            Assert.Equal(png, File.ReadAllBytes(Path.Combine(Web.Root, "Image", name)));
            // A thumbnail with the same name is written under Image/Thumb. From 300 by 200 it is
            // 150 by 100, half size with the 3:2 ratio kept, and still a PNG.
            using (var thumb = Image.FromFile(Path.Combine(Web.Root, "Image/Thumb", name)))
                Assert.Equal(new object[] { 150, 100, ImageFormat.Png }, new object[] { thumb.Width, thumb.Height, thumb.RawFormat });

            var edit = Web.Page<SemiProductUpdateViewModel>(c.Update(p.Product.Id), "SemiProduct/Update");
            edit.FileNames.Add(name);
            // The uploaded name is tied to the product by posting the update with the name added
            // to FileNames.
            c.Update(edit);

            // A later upload gets a file of its own and leaves the first one as it was.
            c = Web.Get<SemiProductController>("", null, new Upload("foto2.png", Png(400)));
            var second = (string)Web.Json(c.ImageUpload(p.Product.Id));
            // The second upload is given a different name, so the first file is not overwritten.
            Assert.NotEqual(name, second);
            Assert.Equal(png, File.ReadAllBytes(Path.Combine(Web.Root, "Image", name)));
            edit = Web.Page<SemiProductUpdateViewModel>(c.Update(p.Product.Id), "SemiProduct/Update");
            edit.FileNames.Add(second);
            c.Update(edit);
            // Both names are listed for the product, in upload order.
            Assert.Equal(new[] { name, second }, Web.Page<SemiProductUpdateViewModel>(c.Update(p.Product.Id), "SemiProduct/Update").ImageList);

            // A file that is no picture is refused and not kept.
            c = Web.Get<SemiProductController>("", null, new Upload("notlar.txt", new byte[] { 65 }));
            // HttpException is the expected failure for the text file.
            Assert.Throws<System.Web.HttpException>(() => c.ImageUpload(p.Product.Id));
            // The search uses the same product-id-plus-o prefix as stored names, with the text
            // file's extension.
            Assert.Empty(Directory.GetFiles(Path.Combine(Web.Root, "Image"), p.Product.Id + "o*.txt"));
        }

        [Fact]
        public void DecimalModelBinder_EmptyOrMissingFieldBindsNull_TooLargeIsAModelError()
        {
            Web.Begin();
            // Two form fields: one empty, and one with 32 nines, about 1e32, beyond decimal's
            // maximum of about 7.9e28.
            var form = new NameValueCollectionValueProvider(new System.Collections.Specialized.NameValueCollection { { "Bos", "" }, { "Buyuk", "99999999999999999999999999999999" } }, System.Globalization.CultureInfo.CurrentCulture);
            // Each binding context reads the one shared provider under its own field name.
            Func<string, ModelBindingContext> Field = name => new ModelBindingContext { ModelName = name, ValueProvider = form };
            var binder = new Vallalin.Zalverex.MvcWebUI.Filters.DecimalModelBinder();
            var empty = Field("Bos");
            // An empty field binds to null and adds no model error; the controller context passed
            // is null.
            Assert.Null(binder.BindModel(null, empty));
            Assert.True(empty.ModelState.IsValid);
            // A field absent from the form also binds to null.
            Assert.Null(binder.BindModel(null, Field("Yok")));
            var large = Field("Buyuk");
            // Too large a number binds to null as well, but a model error is recorded, so the
            // model state is invalid.
            Assert.Null(binder.BindModel(null, large));
            Assert.False(large.ModelState.IsValid);
        }
    }
}
